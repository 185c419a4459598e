/*
 * Abstract RC2 base whose key-size properties act on a framework RC2 object that a subclass stores
 * in _RC2; Create resolves an instance by name through CryptoConfig and casts it.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class RC2 : SymmetricAlgorithm
    {
        /// <summary>
        /// Null until a subclass constructor assigns it; every property here reads through it.
        /// </summary>
        internal System.Security.Cryptography.RC2 _RC2;
        protected int EffectiveKeySizeValue;

        protected RC2()
            : base()
        {}

        public virtual int EffectiveKeySize
        {
            get { return _RC2.EffectiveKeySize; }
            // A framework CryptographicException is rethrown as this namespace's type carrying
            // only its message.
            set { try { _RC2.EffectiveKeySize = value; } catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); } }
        }

        public override int KeySize
        {
            get { return _RC2.KeySize; }
            set { try { _RC2.KeySize = value; } catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); } }
        }

        public static RC2 Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.RC2");
        }

        public static new RC2 Create(string AlgName)
        {
            return (RC2)CryptoConfig.CreateFromName(AlgName);
        }
    }
}
