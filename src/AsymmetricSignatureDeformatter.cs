/*
 * Verifies signatures by forwarding to a system signature deformatter held in an internal field;
 * ASDwrapper fills that field from its constructor and forwards every abstract member to it.
 * SetKey passes the key's inner system algorithm, and the HashAlgorithm overload of
 * VerifySignature passes the hash's inner system object, so both arguments must already wrap
 * system objects. No exceptions are translated here.
 */
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class AsymmetricSignatureDeformatter
    {
        internal System.Security.Cryptography.AsymmetricSignatureDeformatter _AsymmetricSignatureDeformatter;
        protected AsymmetricSignatureDeformatter()
        {
        }
        public abstract void SetHashAlgorithm(string strName);
        public abstract void SetKey(AsymmetricAlgorithm key);
        /// <summary>
        /// Virtual, so it works for any subclass that has set the field.
        /// </summary>
        public virtual bool VerifySignature(HashAlgorithm hash, byte[] rgbSignature)
        {
            return this._AsymmetricSignatureDeformatter.VerifySignature(hash._HashAlgorithm, rgbSignature);
        }
        public abstract bool VerifySignature(byte[] rgbHash, byte[] rgbSignature);
    }
    internal class ASDwrapper : AsymmetricSignatureDeformatter
    {
        public ASDwrapper(System.Security.Cryptography.AsymmetricSignatureDeformatter inputASD)
        {
            this._AsymmetricSignatureDeformatter = inputASD;
        }
        public override void SetHashAlgorithm(string strName)
        {
            this._AsymmetricSignatureDeformatter.SetHashAlgorithm(strName);
        }
        public override void SetKey(AsymmetricAlgorithm key)
        {
            this._AsymmetricSignatureDeformatter.SetKey(key._AsymmetricAlgorithm);
        }
        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {
            return this._AsymmetricSignatureDeformatter.VerifySignature(rgbHash, rgbSignature);
        }
    }
}
