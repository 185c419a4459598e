/*
 * Wraps a framework SHA1 provider, created once in the constructor and assigned to both _SHA1 and
 * _HashAlgorithm, so both base types hold the same object.
 */
using Crestron.SimplSharp.CrestronIO;
using System.ComponentModel;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class SHA1CryptoServiceProvider : SHA1
    {
        internal System.Security.Cryptography.SHA1CryptoServiceProvider _SHA1CryptoServiceProvider;

        public SHA1CryptoServiceProvider()
            : base()
        {
            _SHA1CryptoServiceProvider = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            _SHA1 = _SHA1CryptoServiceProvider;
            _HashAlgorithm = _SHA1CryptoServiceProvider;
        }

        /// <summary>
        /// The base releases the framework hash object.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never)]
        protected override void Dispose(bool disposing) { base.Dispose(disposing); }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void HashCore(byte[] rgb, int ibStart, int cbSize) { }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override byte[] HashFinal() { return null; }

        /// <summary>
        /// Resets the framework hash state, so the next hash starts fresh instead of continuing
        /// earlier input.
        /// </summary>
        public override void Initialize() { _SHA1CryptoServiceProvider.Initialize(); }
    }
}
