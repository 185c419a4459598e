/*
 * Abstract Triple DES base whose Key property acts on the framework object a subclass puts in
 * _TripleDES; it also offers name-based Create and a weak-key check.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class TripleDES : SymmetricAlgorithm
    {
        internal System.Security.Cryptography.TripleDES _TripleDES;

        protected TripleDES()
            : base()
        {}

        public override byte[] Key
        {
            get {return _TripleDES.Key; }
            // The framework rejects keys of the wrong length or weak keys; that
            // CryptographicException is rethrown as this namespace's type.
            set { try { _TripleDES.Key = value; } catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); } }
        }

        public static new TripleDES Create()
        {
            return TripleDES.Create("Crestron.SimplSharp.Cryptography.TripleDES");
        }

        public static new TripleDES Create(string str)
        {
            return (TripleDES)CryptoConfig.CreateFromName(str);
        }

        /// <summary>
        /// E.g. a 16-byte key whose two 8-byte halves are equal is weak, since
        /// encrypt-decrypt-encrypt with one key reduces to single DES.
        /// </summary>
        public static bool IsWeakKey(byte[] rgbKey)
        {
            try
            {
                return System.Security.Cryptography.TripleDES.IsWeakKey(rgbKey);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }
    }
}
