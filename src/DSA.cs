using System.Runtime.CompilerServices;
using Crestron.SimplSharp;
using System.ComponentModel;

namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// Base for the DSA wrappers. A subclass must set the inherited _AsymmetricAlgorithm before
    /// these properties are read.
    /// </summary>
    public abstract class DSA : AsymmetricAlgorithm
    {
        protected DSA()
        {
        }
        public static DSA Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.DSA");
        }
        public static DSA Create(string algName)
        {
            return (DSA)CryptoConfig.CreateFromName(algName);
        }
        public abstract byte[] CreateSignature(byte[] rgbHash);
        public abstract DSAParameters ExportParameters(bool includePrivateParameters);
        public abstract void ImportParameters(DSAParameters parameters);
        public abstract bool VerifySignature(byte[] rgbHash, byte[] rgbSignature);
        /// <summary>
        /// Hidden from editors. The base Dispose still clears the wrapped algorithm.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Hidden from editors. Both names come straight from the wrapped system algorithm.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string KeyExchangeAlgorithm
        {
            get
            {
                return _AsymmetricAlgorithm.KeyExchangeAlgorithm;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string SignatureAlgorithm
        {
            get
            {
                return _AsymmetricAlgorithm.SignatureAlgorithm;
            }
        }
    }
}
