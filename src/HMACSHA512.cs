/*
 * Computes HMAC-SHA512 by passing the native EVP_sha512 descriptor and the key to HMAC2. HMAC2
 * rejects a null pointer or a null key and makes the native call.
 */
using Crestron.SimplSharp.Cryptography;
using System;
using System.Runtime.InteropServices;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class HMACSHA512
    {
        private HMAC2 _hmac;

        [DllImport("libeay32.dll")]
        private static extern IntPtr EVP_sha512();

        public HMACSHA512(byte[] sessionKey)
        {
            this._hmac = new HMAC2(EVP_sha512(), sessionKey);
        }
        
        public byte[] ComputeHash(byte[] buffer)
        {
            return _hmac.ComputeHash(buffer);
        }
    }
}
