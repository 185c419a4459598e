/*
 * Computes an HMAC by calling the native HMAC function in libeay32 with a digest descriptor
 * pointer and a key. The constructor reads the descriptor once into a managed EVP_MD copy.
 * ComputeHash uses that copy's md_size to size the output before each native call.
 */
using System;
using System.Runtime.InteropServices;

namespace Crestron.SimplSharp.Cryptography
{
    class HMAC2
    {
        /// <summary>
        /// Laid out to match the native digest descriptor so Marshal.PtrToStructure can read it;
        /// this class uses only md_size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct EVP_MD
        {
            public int   type;
            public int   pkey_type;
            public int   md_size;
            public uint  flags;
            public IntPtr   init;
            public IntPtr     update;
            public IntPtr   final;
            public IntPtr    copy;
            public IntPtr   cleanup;
            public IntPtr   sign;
            public IntPtr    verify;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public int[]  required_pkey_type;
            public int   block_size;
            public int   ctx_size;
        }

        private byte[] _sessionKey;
        private IntPtr _md;        
        private HMAC2.EVP_MD _evp_md;

        [DllImport("libeay32.dll")]
        public static extern IntPtr HMAC(IntPtr evp_md, byte[] key, int key_len, byte[] d, int n, byte[] md, ref uint md_len);

        public HMAC2(IntPtr md, byte[] sessionKey)
        {
            if (md == IntPtr.Zero)
            {
                throw new ArgumentNullException("md");
            }
            if (sessionKey == null)
            {
                throw new ArgumentNullException("sessionKey");
            }

            this._md = md;
            this._sessionKey = sessionKey;

            this._evp_md = (HMAC2.EVP_MD)Marshal.PtrToStructure(this._md, typeof(HMAC2.EVP_MD));
        }
        
        public byte[] ComputeHash(byte[] buffer)
        {
            // buffer_size starts as md_size and is passed by ref so the native call can report the
            // length it wrote. For example, an md_size of 32 gives a 32-byte result, and the
            // returned array keeps its allocated length whatever is written back.
            uint     buffer_size = (uint)this._evp_md.md_size;
            byte[]   buffer_bytes = new byte [buffer_size];

            // A null pointer return means failure and becomes a SystemException; a null buffer
            // fails at buffer.Length before the call is made.
            if (IntPtr.Zero == HMAC(this._md, this._sessionKey, this._sessionKey.Length, buffer, buffer.Length, buffer_bytes, ref buffer_size))
            {
                throw new SystemException("Underlying library call returned with error.");
            }

            return buffer_bytes;
        }
    }
}
