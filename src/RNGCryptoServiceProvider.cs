/*
 * Forwards random byte generation to a framework RNGCryptoServiceProvider built by whichever
 * constructor is used; each constructor mirrors a framework overload, unwrapping CspParameters
 * through its internal field. Both fill methods overwrite the whole array passed in and rethrow
 * framework CryptographicException as this namespace's type with only the message.
 */
namespace Crestron.SimplSharp.Cryptography
{
    public sealed class RNGCryptoServiceProvider : RandomNumberGenerator
    {
        internal System.Security.Cryptography.RNGCryptoServiceProvider _RNGCryptoServiceProvider;

        public RNGCryptoServiceProvider()
            : base()
        {
            _RNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();
        }

        public RNGCryptoServiceProvider(byte[] rgb)
            : base()
        {
            _RNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider(rgb);
        }

        public RNGCryptoServiceProvider(CspParameters cspParams)
            : base()
        {
            // Reads cspParams._CspParameters, so a null cspParams throws NullReferenceException
            // here.
            _RNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider(cspParams._CspParameters);
        }

        public RNGCryptoServiceProvider(string str)
            : base()
        {
            _RNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider(str);
        }

        public override void GetBytes(byte[] data)
        {
            try { _RNGCryptoServiceProvider.GetBytes(data); }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        /// <summary>
        /// Like GetBytes, but every byte written is nonzero, for uses such as padding that must
        /// contain no zero bytes.
        /// </summary>
        public override void GetNonZeroBytes(byte[] data)
        {
            try { _RNGCryptoServiceProvider.GetNonZeroBytes(data); }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }
    }
}
