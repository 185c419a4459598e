/*
 * Abstract base for key-exchange decryption that holds a system deformatter in an internal field;
 * no member here reads that field, so DecryptKeyExchange, SetKey and Parameters come entirely from
 * subclasses.
 */
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class AsymmetricKeyExchangeDeformatter
    {
        internal System.Security.Cryptography.AsymmetricKeyExchangeDeformatter _AsymmetricKeyExchangeDeformatter;
        protected AsymmetricKeyExchangeDeformatter()
        {
        }
        public abstract byte[] DecryptKeyExchange(byte[] rgb);
        public abstract void SetKey(AsymmetricAlgorithm key);
        public abstract string Parameters
        {
            get;
            set;
        }
    }
}
