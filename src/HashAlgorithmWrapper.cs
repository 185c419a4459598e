/*
 * Presents a platform HashAlgorithm as this namespace's HashAlgorithm by storing it in the base
 * _HashAlgorithm field. Initialize is forwarded to that platform instance.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    internal class HashAlgorithmWrapper : HashAlgorithm
    {
        public HashAlgorithmWrapper(System.Security.Cryptography.HashAlgorithm inputHashAlgorithm)
        {
            this._HashAlgorithm = inputHashAlgorithm;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
        }

        protected override byte[] HashFinal()
        {
            return null;
        }

        public override void Initialize()
        {
            this._HashAlgorithm.Initialize();
        }
    }
}
