/*
 * Describes a signature scheme by four type names kept in a framework SignatureDescription. The
 * Create methods call the framework, which instantiates the type named by the matching property,
 * so that property must be set first, and each result is returned inside a wrapper class of this
 * namespace.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public class SignatureDescription
    {
        internal System.Security.Cryptography.SignatureDescription _SignatureDescription;
    
        public SignatureDescription()
        {_SignatureDescription = new System.Security.Cryptography.SignatureDescription();}

        public string DeformatterAlgorithm {get{return _SignatureDescription.DeformatterAlgorithm;}set{_SignatureDescription.DeformatterAlgorithm = value;}}

        public string DigestAlgorithm { get { return _SignatureDescription.DigestAlgorithm; } set { _SignatureDescription.DigestAlgorithm = value; } }

        public string FormatterAlgorithm { get { return _SignatureDescription.FormatterAlgorithm; } set { _SignatureDescription.FormatterAlgorithm = value; } }

        public string KeyAlgorithm { get { return _SignatureDescription.KeyAlgorithm; } set { _SignatureDescription.KeyAlgorithm = value; } }

        /// <summary>
        /// The key is unwrapped through _AsymmetricAlgorithm and set on the new deformatter by the
        /// framework.
        /// </summary>
        public virtual AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        { return new ASDwrapper(_SignatureDescription.CreateDeformatter(key._AsymmetricAlgorithm)); }

        /// <summary>
        /// Uses DigestAlgorithm; each call yields a new hash object.
        /// </summary>
        public virtual HashAlgorithm CreateDigest()
        { return new HashAlgorithmWrapper(_SignatureDescription.CreateDigest()); }


        public virtual AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        { return new ASFwrapper(_SignatureDescription.CreateFormatter(key._AsymmetricAlgorithm)); }
    }
}
