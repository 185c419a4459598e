/*
 * Same shape as the provider version but over the framework's managed SHA1, and not sealed; one
 * framework instance fills both _SHA1 and _HashAlgorithm.
 */
using Crestron.SimplSharp.CrestronIO;
using System.ComponentModel;

namespace Crestron.SimplSharp.Cryptography
{
    public class SHA1Managed : SHA1
    {
        internal System.Security.Cryptography.SHA1Managed _SHA1Managed;

        public SHA1Managed()
            : base()
        {
            _SHA1Managed = new System.Security.Cryptography.SHA1Managed();
            _SHA1 = _SHA1Managed;
            _HashAlgorithm = _SHA1Managed;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void HashCore(byte[] rgb, int ibStart, int cbSize) {}

        protected override byte[] HashFinal(){return null;}

        /// <summary>
        /// Discards any partially hashed input held by the framework object.
        /// </summary>
        public override void Initialize() { _SHA1Managed.Initialize(); }
    }
}
