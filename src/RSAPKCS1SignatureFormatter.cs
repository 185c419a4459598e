/*
 * Creates PKCS#1 RSA signatures by forwarding to a framework formatter, also stored in
 * _AsymmetricSignatureFormatter; the key, given to the constructor or SetKey, must include the
 * private part.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public class RSAPKCS1SignatureFormatter : AsymmetricSignatureFormatter
    {
        internal System.Security.Cryptography.RSAPKCS1SignatureFormatter _RSAPKCS1SignatureFormatter;

        public RSAPKCS1SignatureFormatter() : base()
        {
            _RSAPKCS1SignatureFormatter = new System.Security.Cryptography.RSAPKCS1SignatureFormatter();
            _AsymmetricSignatureFormatter = _RSAPKCS1SignatureFormatter;
        }

        public RSAPKCS1SignatureFormatter(AsymmetricAlgorithm key) : base()
        {
            _RSAPKCS1SignatureFormatter = new System.Security.Cryptography.RSAPKCS1SignatureFormatter(key._AsymmetricAlgorithm);
            _AsymmetricSignatureFormatter = _RSAPKCS1SignatureFormatter;
        }

        /// <summary>
        /// Signs an already computed hash; SetHashAlgorithm must name its algorithm first, and a
        /// missing key or algorithm raises CryptographicUnexpectedOperationException, translated
        /// here.
        /// </summary>
        public override byte[] CreateSignature(byte[] rgbHash)
        {
            try { return _RSAPKCS1SignatureFormatter.CreateSignature(rgbHash); }
            catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex) { throw new CryptographicUnexpectedOperationException(ex.Message); }
        }

        /// <summary>
        /// strName is passed unchanged to the framework, which resolves it to the algorithm
        /// identifier placed in the signature.
        /// </summary>
        public override void SetHashAlgorithm(string strName){_RSAPKCS1SignatureFormatter.SetHashAlgorithm(strName);}
        public override void SetKey(AsymmetricAlgorithm key){_RSAPKCS1SignatureFormatter.SetKey(key._AsymmetricAlgorithm);}
    }
}
