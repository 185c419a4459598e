/*
 * Mirrors the framework cipher modes with identical underlying values, so a cast between the two
 * enums keeps each mode.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public enum CipherMode
    {
        CBC = System.Security.Cryptography.CipherMode.CBC, 
        ECB = System.Security.Cryptography.CipherMode.ECB, 
        OFB = System.Security.Cryptography.CipherMode.OFB, 
        CFB = System.Security.Cryptography.CipherMode.CFB,
        CTS = System.Security.Cryptography.CipherMode.CTS
    }
}
