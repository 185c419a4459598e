/*
 * Selects stream direction; the explicit values 0 and 1 match the framework enum of the same name.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    public enum CryptoStreamMode 
    {
        Read = 0,
        Write = 1        
    }
}
