/*
 * Abstract RSA contract of raw value encryption and parameter export and import; Create obtains a
 * concrete instance by resolving a name through CryptoConfig and casting it.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class RSA : AsymmetricAlgorithm
    {
        protected RSA() : base() { }

        public abstract byte[] DecryptValue(byte[] rgb);

        public abstract byte[] EncryptValue(byte[] rgb);

        public abstract RSAParameters ExportParameters(bool includePrivateParameters);

        public abstract void ImportParameters(RSAParameters parameters);

        public static new RSA Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.RSA");
        }

        /// <summary>
        /// A name that maps to a non-RSA type makes the cast throw InvalidCastException.
        /// </summary>
        public static new RSA Create(string algName)
        {
            return (RSA)CryptoConfig.CreateFromName(algName);
        }
    }
}
