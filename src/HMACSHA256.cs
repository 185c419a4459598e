/*
 * Computes HMAC-SHA256 by passing the native EVP_sha256 descriptor and the key to HMAC2. HMAC2
 * rejects a null pointer or a null key and makes the native call.
 */
using Crestron.SimplSharp.Cryptography;
using System;
using System.Runtime.InteropServices;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class HMACSHA256
    {
        private HMAC2 _hmac;
        
        [DllImport("libeay32.dll")]
        private static extern IntPtr EVP_sha256();

        public HMACSHA256(byte[] sessionKey)
        {
            _hmac = new HMAC2(EVP_sha256(), sessionKey);
        }
        
        public byte[] ComputeHash(byte[] buffer)
        {
            return _hmac.ComputeHash(buffer);
        }
    }
}
