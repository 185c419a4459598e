/*
 * Creates signatures by forwarding to a system signature formatter in an internal field, which
 * ASFwrapper sets from its constructor. Every ASFwrapper override passes its arguments straight
 * through, unwrapping the key to its system algorithm; the HashAlgorithm overload of
 * CreateSignature likewise unwraps the hash. System exceptions reach the caller unchanged.
 */
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class AsymmetricSignatureFormatter
    {
        internal System.Security.Cryptography.AsymmetricSignatureFormatter _AsymmetricSignatureFormatter;
        protected AsymmetricSignatureFormatter()
        {
        }
        /// <summary>
        /// Reads hash._HashAlgorithm directly, so a null hash throws NullReferenceException here.
        /// </summary>
        public virtual byte[] CreateSignature(HashAlgorithm hash)
        {
            return _AsymmetricSignatureFormatter.CreateSignature(hash._HashAlgorithm);
        }
        public abstract byte[] CreateSignature(byte[] rgbHash);
        public abstract void SetHashAlgorithm(string strName);
        public abstract void SetKey(AsymmetricAlgorithm key);
    }
    internal class ASFwrapper : AsymmetricSignatureFormatter
    {
        public ASFwrapper(System.Security.Cryptography.AsymmetricSignatureFormatter inputASF)
        {
            this._AsymmetricSignatureFormatter = inputASF;
        }
        public override byte[] CreateSignature(byte[] rgbHash)
        {
            return this._AsymmetricSignatureFormatter.CreateSignature(rgbHash);
        }
        public override void SetHashAlgorithm(string strName)
        {
            this._AsymmetricSignatureFormatter.SetHashAlgorithm(strName);
        }
        public override void SetKey(AsymmetricAlgorithm key)
        {
            this._AsymmetricSignatureFormatter.SetKey(key._AsymmetricAlgorithm);
        }
    }
}
