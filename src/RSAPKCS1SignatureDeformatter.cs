/*
 * Verifies PKCS#1 RSA signatures over a precomputed hash through a framework deformatter, also
 * stored in _AsymmetricSignatureDeformatter. Both a key, from the constructor or SetKey, and a
 * hash algorithm from SetHashAlgorithm must be set before VerifySignature.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public class RSAPKCS1SignatureDeformatter : AsymmetricSignatureDeformatter
    {
        internal System.Security.Cryptography.RSAPKCS1SignatureDeformatter _RSAPKCS1SignatureDeformatter;

        public RSAPKCS1SignatureDeformatter() : base()
        {
            _RSAPKCS1SignatureDeformatter = new System.Security.Cryptography.RSAPKCS1SignatureDeformatter();
            _AsymmetricSignatureDeformatter = _RSAPKCS1SignatureDeformatter;
        }

        public RSAPKCS1SignatureDeformatter(AsymmetricAlgorithm key) : base()
        {
            _RSAPKCS1SignatureDeformatter = new System.Security.Cryptography.RSAPKCS1SignatureDeformatter(key._AsymmetricAlgorithm);
            _AsymmetricSignatureDeformatter = _RSAPKCS1SignatureDeformatter;
        }

        public override void SetHashAlgorithm(string strName){_RSAPKCS1SignatureDeformatter.SetHashAlgorithm(strName);}

        public override void SetKey(AsymmetricAlgorithm key){_RSAPKCS1SignatureDeformatter.SetKey(key._AsymmetricAlgorithm);}

        /// <summary>
        /// rgbHash is the digest, not the original data; a mismatch returns false, while a missing
        /// key or hash algorithm raises CryptographicUnexpectedOperationException, which is
        /// translated.
        /// </summary>
        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {

            try { return _RSAPKCS1SignatureDeformatter.VerifySignature(rgbHash, rgbSignature); }
            catch(System.Security.Cryptography.CryptographicUnexpectedOperationException ex) { throw new CryptographicUnexpectedOperationException(ex.Message); }
        }
    }
}
