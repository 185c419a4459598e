/*
 * Recovers a secret encrypted with PKCS#1 padding by forwarding to a framework deformatter, which
 * both constructors create and also store in _AsymmetricKeyExchangeDeformatter for base-class
 * members. The RSA key arrives as this namespace's AsymmetricAlgorithm and is unwrapped through
 * its _AsymmetricAlgorithm field, either at construction or through SetKey, and one of these must
 * happen before DecryptKeyExchange.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public class RSAPKCS1KeyExchangeDeformatter : AsymmetricKeyExchangeDeformatter
    {
        internal System.Security.Cryptography.RSAPKCS1KeyExchangeDeformatter _RSAPKCS1KeyExchangeDeformatter;

        public RSAPKCS1KeyExchangeDeformatter()
            : base()
        {
            _RSAPKCS1KeyExchangeDeformatter = new System.Security.Cryptography.RSAPKCS1KeyExchangeDeformatter();
            _AsymmetricKeyExchangeDeformatter = _RSAPKCS1KeyExchangeDeformatter;
        }

        public RSAPKCS1KeyExchangeDeformatter(AsymmetricAlgorithm key)
            : base()
        {
            _RSAPKCS1KeyExchangeDeformatter = new System.Security.Cryptography.RSAPKCS1KeyExchangeDeformatter(key._AsymmetricAlgorithm);
            _AsymmetricKeyExchangeDeformatter = _RSAPKCS1KeyExchangeDeformatter;
        }

        public override string Parameters
        {
            get { return _RSAPKCS1KeyExchangeDeformatter.Parameters; }
            set { _RSAPKCS1KeyExchangeDeformatter.Parameters = value; }
        }
           
        /// <summary>
        /// Each get builds a new RNGwrapper around the framework's current generator, so two reads
        /// return different wrapper objects; set wraps the given generator in an RNGunwrapper that
        /// the framework can call.
        /// </summary>
        public RandomNumberGenerator RNG
        {
            get
            {
                RNGwrapper tempRNGwrapper = new RNGwrapper();
                tempRNGwrapper._RandomNumberGenerator = _RSAPKCS1KeyExchangeDeformatter.RNG;
                return tempRNGwrapper;
            }
            set
            {
                RNGunwrapper tempRNGunwrapper = new RNGunwrapper();
                tempRNGunwrapper._CrestronRandomNumberGenerator = value;
                _RSAPKCS1KeyExchangeDeformatter.RNG = tempRNGunwrapper;

            }
        }

        public override byte[] DecryptKeyExchange(byte[] rgbIn)
        {
            // Only CryptographicUnexpectedOperationException, the framework's signal for a missing
            // key, is translated; other failures pass through as framework types.
            try { return _RSAPKCS1KeyExchangeDeformatter.DecryptKeyExchange(rgbIn); }
            catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex)
            { throw new CryptographicUnexpectedOperationException(ex.Message); }
        }

        public override void SetKey(AsymmetricAlgorithm key) { _RSAPKCS1KeyExchangeDeformatter.SetKey(key._AsymmetricAlgorithm); }
    }
}
