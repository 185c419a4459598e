/*
 * Each key number takes the platform's value, so a cast between the two enums keeps it.
 */
namespace Crestron.SimplSharp.Cryptography
{
    public enum KeyNumber
    {
        Exchange = System.Security.Cryptography.KeyNumber.Exchange,
        Signature = System.Security.Cryptography.KeyNumber.Signature
    }
}
