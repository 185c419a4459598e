/*
 * Adapts the framework Triple DES provider: the constructor creates one instance and stores it in
 * _TripleDES and _SymmetricAlgorithm so the inherited Key property and base members share its
 * state. Transforms are returned inside CryptoTransformWrapper, and framework
 * CryptographicException failures are rethrown as this namespace's type carrying only the message.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class TripleDESCryptoServiceProvider : TripleDES
    {
        internal System.Security.Cryptography.TripleDESCryptoServiceProvider _TripleDESCryptoServiceProvider;

        public TripleDESCryptoServiceProvider()
            : base()
        {
            try
            {
                _TripleDESCryptoServiceProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }


            _TripleDES = _TripleDESCryptoServiceProvider;
            _SymmetricAlgorithm = _TripleDESCryptoServiceProvider;
        }

        /// <summary>
        /// The given key and IV are used rather than the Key and IV properties; an unsupported key
        /// length fails here.
        /// </summary>
        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            try {return new CryptoTransformWrapper(_TripleDESCryptoServiceProvider.CreateDecryptor(rgbKey, rgbIV));}
            catch(System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            try { return new CryptoTransformWrapper(_TripleDESCryptoServiceProvider.CreateEncryptor(rgbKey, rgbIV)); }
            catch(System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        /// <summary>
        /// Replaces the IV held by the shared framework object.
        /// </summary>
        public override void GenerateIV() { _TripleDESCryptoServiceProvider.GenerateIV(); }

        public override void GenerateKey() { _TripleDESCryptoServiceProvider.GenerateKey(); }
    }
}
