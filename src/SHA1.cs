/*
 * Abstract SHA1 base; subclasses store their framework hash in _SHA1, and Create resolves a
 * concrete instance by name through CryptoConfig and casts it.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class SHA1 : HashAlgorithm
    {
        internal System.Security.Cryptography.SHA1 _SHA1;

        protected SHA1() :
            base()
        { }

        public static new SHA1 Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.SHA1");
        }

        public static new SHA1 Create(string hashName)
        {
            return (SHA1)CryptoConfig.CreateFromName(hashName);
        }
    }
}
