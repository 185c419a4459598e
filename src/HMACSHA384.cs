/*
 * Computes HMAC-SHA384 by passing the native EVP_sha384 descriptor and the key to HMAC2. HMAC2
 * rejects a null pointer or a null key and makes the native call.
 */
using Crestron.SimplSharp.Cryptography;
using System;
using System.Runtime.InteropServices;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class HMACSHA384
    {
        private HMAC2 _hmac;
        
        [DllImport("libeay32.dll")]
        private static extern IntPtr EVP_sha384();

        public HMACSHA384(byte[] sessionKey)
        {
            _hmac = new HMAC2(EVP_sha384(), sessionKey);
        }
        
        public byte[] ComputeHash(byte[] buffer)
        {
            return _hmac.ComputeHash(buffer);
        }
    }
}
