/*
 * Wraps a system asymmetric algorithm held in _AsymmetricAlgorithm, which a subclass must assign,
 * because Clear, Dispose, KeySize and LegalKeySizes all forward to it. The static Create overloads
 * build instances by name through CryptoConfig.CreateFromName and cast the result to this type.
 * The KeySize setter rethrows system cryptographic errors as this library's
 * CryptographicException, keeping only the message.
 */
using System;
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class AsymmetricAlgorithm : System.IDisposable
    {
        internal System.Security.Cryptography.AsymmetricAlgorithm _AsymmetricAlgorithm;
        protected AsymmetricAlgorithm()
        {
        }
        public void Dispose()
        {
            // Disposing only clears the wrapped algorithm; the abstract Dispose(bool) is not
            // called from here.
            this.Clear();
        }
        public void Clear()
        {
            this._AsymmetricAlgorithm.Clear();
        }
        public static AsymmetricAlgorithm Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.AsymmetricAlgorithm");
        }
        public static AsymmetricAlgorithm Create(string algName)
        {
            return (AsymmetricAlgorithm)CryptoConfig.CreateFromName(algName);
        }
        protected abstract void Dispose(bool disposing);
        public virtual int KeySize
        {
            get
            {
                return this._AsymmetricAlgorithm.KeySize;
            }
            set
            {
                try
                {
                    this._AsymmetricAlgorithm.KeySize = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    // Only the message is kept; the system exception's stack and inner exception
                    // are not attached.
                    throw new CryptographicException(ex.Message);
                }

            }
        }
        public virtual KeySizes[] LegalKeySizes
        {
            get
            {
                // Builds a new array on each read, wrapping each system KeySizes entry in the same
                // order.
                KeySizes[] sizes = new KeySizes[this._AsymmetricAlgorithm.LegalKeySizes.Length];
                for (int i = 0; i < sizes.Length; i++)
                {
                    sizes[i] = new KeySizes(this._AsymmetricAlgorithm.LegalKeySizes[i]);
                }
                return sizes;
            }
        }
        protected int KeySizeValue;
        protected KeySizes[] LegalKeySizesValue;
        public abstract string KeyExchangeAlgorithm
        {
            get;
        }
        public abstract string SignatureAlgorithm
        {
            get;
        }
    }
}
