/*
 * Adapts the framework managed Rijndael implementation; the constructor stores one framework
 * instance in three fields so base-class members and these overrides share its key, IV and
 * settings.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class RijndaelManaged : Rijndael
    {
        internal System.Security.Cryptography.RijndaelManaged _RijndaelManaged;

        public RijndaelManaged()
        {
            _RijndaelManaged = new System.Security.Cryptography.RijndaelManaged();
            _Rijndael = _RijndaelManaged;
            _SymmetricAlgorithm = _RijndaelManaged;
        }

        /// <summary>
        /// Builds the wrapper first, then fills its internal field with the framework transform
        /// cast to the framework RijndaelManagedTransform type; if the framework throws, the
        /// wrapper is discarded and the error is rethrown as this namespace's type.
        /// </summary>
        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            RijndaelManagedTransform tempTransform = new RijndaelManagedTransform();
            try { tempTransform._RijndaelManagedTransform = (System.Security.Cryptography.RijndaelManagedTransform)_RijndaelManaged.CreateDecryptor(rgbKey, rgbIV); }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
            return tempTransform;
        }

        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            RijndaelManagedTransform tempTransform = new RijndaelManagedTransform();
            // Same pattern as CreateDecryptor, using the given key and IV instead of the Key and
            // IV properties.
            try{tempTransform._RijndaelManagedTransform = (System.Security.Cryptography.RijndaelManagedTransform)_RijndaelManaged.CreateEncryptor(rgbKey, rgbIV);}
            catch (System.Security.Cryptography.CryptographicException ex) {  throw new CryptographicException(ex.Message); }
            return tempTransform;
        }

        public override void GenerateIV()
        {
            _RijndaelManaged.GenerateIV();
        }

        public override void GenerateKey()
        {
            _RijndaelManaged.GenerateKey();
        }
    }
}
