/*
 * Each padding mode has the platform enum's value, so casting a mode to the platform's PaddingMode
 * and back gives the same mode.
 */
namespace Crestron.SimplSharp.Cryptography
{
    public enum PaddingMode
    {
        None = System.Security.Cryptography.PaddingMode.None,
        PKCS7 = System.Security.Cryptography.PaddingMode.PKCS7,
        Zeros = System.Security.Cryptography.PaddingMode.Zeros,
        ANSIX923 = System.Security.Cryptography.PaddingMode.ANSIX923,
        ISO10126 = System.Security.Cryptography.PaddingMode.ISO10126
    }
}
