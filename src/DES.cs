/*
 * Abstract DES base whose Key property uses its own _DES field rather than the inherited
 * _SymmetricAlgorithm, so a subclass must set both, as DESCryptoServiceProvider does. The Key
 * setter and the static IsWeakKey and IsSemiWeakKey checks forward to the system DES and rethrow
 * its cryptographic errors as this library's exception. Create builds an instance by name through
 * CryptoConfig and casts it to DES.
 */
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class DES : SymmetricAlgorithm
    {
        internal System.Security.Cryptography.DES _DES;
        protected DES()
        {
        }
        public override byte[] Key
        {
            get
            {
                return _DES.Key;
            }
            set
            {
                try
                {
                    _DES.Key = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public static DES Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.DES");
        }
        public static DES Create(string algName)
        {
            return (DES)CryptoConfig.CreateFromName(algName);
        }
        public static bool IsSemiWeakKey(byte[] rgbKey)
        {
            try
            {
                // Static, so it needs no instance and never touches _DES.
                return System.Security.Cryptography.DES.IsSemiWeakKey(rgbKey);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }
        public static bool IsWeakKey(byte[] rgbKey)
        {
            try
            {
                return System.Security.Cryptography.DES.IsWeakKey(rgbKey);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }
    }
}
