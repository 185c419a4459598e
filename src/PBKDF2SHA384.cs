/*
 * Derives PBKDF2 key bytes with HMAC-SHA384 by handing the native EVP_sha384 descriptor to PBKDF2.
 * The properties read and write that single instance, so a change applies to the next GetBytes
 * call.
 */
using Crestron.SimplSharp.Cryptography;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Crestron.SimplSharp.Cryptography
{
    /* http://en.wikipedia.org/wiki/PBKDF2 */
    public sealed class PBKDF2SHA384
    {
        private PBKDF2 _pbkdf2;
        
        [DllImport("libeay32.dll")]
        private static extern IntPtr EVP_sha384();

        public PBKDF2SHA384(byte[] password, byte[] salt, int iterations)
        {
            this._pbkdf2 = new PBKDF2(EVP_sha384(), password, salt, iterations);
        }

        public PBKDF2SHA384(byte[] password, byte[] salt)
        {
            this._pbkdf2 = new PBKDF2(EVP_sha384(), password, salt);
        }

        public int IterationCount
        {
            get
            {
                return _pbkdf2.IterationCount;
            }
            set
            {
                _pbkdf2.IterationCount = value;
            }
        }

        public byte[] Salt
        {
            get
            {
                return _pbkdf2.Salt;
            }
            set
            {
                _pbkdf2.Salt = value;
            }
        }

        public byte[] GetBytes(int cb)
        {
            // Each call derives afresh from the current settings, so repeated calls give the same
            // bytes, and GetBytes(16) equals the first 16 bytes of GetBytes(32).
            return _pbkdf2.GetBytes(cb);
        }
    }
}
