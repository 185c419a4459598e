/*
 * Derives key bytes with PBKDF2 by calling PKCS5_PBKDF2_HMAC in libeay32 with a digest descriptor
 * pointer, a password, a salt and an iteration count. The constructor checks the pointer and the
 * password itself. It routes salt and iterations through their property setters, so the same
 * checks apply at construction and later. Each GetBytes call runs the full derivation from the
 * current settings.
 */
using System;
using System.Runtime.InteropServices;

namespace Crestron.SimplSharp.Cryptography
{
    class PBKDF2
    {
        private IntPtr _md;
        private byte[] _password;
        private byte[] _salt;
        private int _iterations = 1000; // NIST Special Publication 800-132 [8], and as of 2011 at least one thousand iterations of PBKDF2 are recommended.

        public PBKDF2(IntPtr md, byte[] password, byte[] salt, int iterations)
        {
            if (md == IntPtr.Zero)
            {
                throw new ArgumentNullException("md");
            }
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            this._md = md;
            // The password and salt arrays are stored by reference, so later changes the caller
            // makes to them alter what GetBytes derives.
            this._password = password;

            // Going through the setters means a null salt, a salt under 8 bytes, or a count of 0
            // or less fails here. The field's default of 1000 is always overwritten.
            this.Salt = salt;
            this.IterationCount = iterations;
        }

        public PBKDF2(IntPtr md, byte[] password, byte[] salt)
            : this(md, password, salt, 1000)
        {
        }

        public int IterationCount
        {
            get
            {
                return _iterations;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("iterations");
                }
                _iterations = value;
            }

        }

        public byte[] Salt
        {
            get
            {
                return _salt;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("salt");
                }
                if (value.Length < 8)
                {
                    throw new ArgumentException("salt");
                }
                _salt = value;
            }
        }
        [DllImport("libeay32.dll")]
        public static extern int PKCS5_PBKDF2_HMAC(byte[] pass, int passlen, byte[] salt, int saltlen, int iter, IntPtr evp_md, int keylen, byte[] outbytes);

        public byte[] GetBytes(int cb)
        {
            if (cb < 0)
            {
                throw new ArgumentOutOfRangeException("cb");
            }

            byte[] result = new byte[cb];

            // A zero return means the native call failed, which becomes a SystemException. The
            // result is sized to cb, so GetBytes(32) returns 32 bytes.
            if (0 == PKCS5_PBKDF2_HMAC(this._password, this._password.Length, this._salt, this._salt.Length, this._iterations, this._md, cb, result))
            {
                throw new SystemException("Underlying library call returned with error.");
            }

            return result;
        }
    }
}
