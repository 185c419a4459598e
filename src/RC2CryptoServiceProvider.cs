/*
 * Adapts the framework RC2 provider. The constructor creates one framework instance and stores it
 * in this class's field, in _RC2 for the base key-size properties and in _SymmetricAlgorithm for
 * members inherited from SymmetricAlgorithm, so all of them act on the same key and IV state.
 * Encryptors and decryptors come back wrapped in CryptoTransformWrapper, and framework
 * CryptographicException failures are rethrown as this namespace's type with the message only.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class RC2CryptoServiceProvider : RC2
    {
        internal System.Security.Cryptography.RC2CryptoServiceProvider _RC2CryptoServiceProvider;

        public RC2CryptoServiceProvider() : base()
        {
            try
            {
                _RC2CryptoServiceProvider = new System.Security.Cryptography.RC2CryptoServiceProvider();
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }

            _RC2 = _RC2CryptoServiceProvider;
            _SymmetricAlgorithm = _RC2CryptoServiceProvider;
        }


        public override int EffectiveKeySize
        {
            get { return _RC2CryptoServiceProvider.EffectiveKeySize; }
            // Only CryptographicUnexpectedOperationException is translated here; any other
            // framework exception passes through unchanged.
            set
            {try{_RC2CryptoServiceProvider.EffectiveKeySize = value;} catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex) { throw new CryptographicUnexpectedOperationException(ex.Message); }
            }
        }

        public bool UseSalt
        {
            get { return _RC2CryptoServiceProvider.UseSalt; }
            set { _RC2CryptoServiceProvider.UseSalt = value; }
        }

        /// <summary>
        /// rgbKey and rgbIV are used as given, independent of the Key and IV properties.
        /// </summary>
        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            try { return new CryptoTransformWrapper(_RC2CryptoServiceProvider.CreateDecryptor(rgbKey, rgbIV)); }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            try { return new CryptoTransformWrapper(_RC2CryptoServiceProvider.CreateEncryptor(rgbKey, rgbIV)); }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        public override void GenerateIV()
        {
            // Replaces the IV held by the framework object, which _SymmetricAlgorithm also
            // references.
            _RC2CryptoServiceProvider.GenerateIV();
        }

        public override void GenerateKey()
        {
            _RC2CryptoServiceProvider.GenerateKey();
        }
    }
}
