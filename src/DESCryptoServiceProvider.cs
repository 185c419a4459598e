/*
 * DES implementation that owns one system DESCryptoServiceProvider and shares it through three
 * fields, so the DES and SymmetricAlgorithm base members all act on the same object. Encryptor and
 * decryptor creation wraps the system transform in CryptoTransformWrapper and translates
 * cryptographic errors; GenerateIV and GenerateKey forward without translation.
 */
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class DESCryptoServiceProvider : DES
    {
        internal System.Security.Cryptography.DESCryptoServiceProvider _DESCryptoServiceProvider;

        public DESCryptoServiceProvider()
        {
            try
            {
                _DESCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
            // Assigned only after construction succeeds; if it throws, the exception escapes and
            // neither base field is set. Setting both base fields lets Key, IV, Mode and the rest
            // reach this provider.
            _DES = _DESCryptoServiceProvider;
            _SymmetricAlgorithm = _DESCryptoServiceProvider;
        }
        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            try
            {
                // Uses the given key and IV rather than the Key and IV properties.
                return new CryptoTransformWrapper(_DESCryptoServiceProvider.CreateDecryptor(rgbKey, rgbIV));
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }
        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            try
            {
                return new CryptoTransformWrapper(_DESCryptoServiceProvider.CreateEncryptor(rgbKey, rgbIV));
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }

        }
        public override void GenerateIV()
        {
            _DESCryptoServiceProvider.GenerateIV();
        }
        public override void GenerateKey()
        {
            _DESCryptoServiceProvider.GenerateKey();
        }
    }
}
