/*
 * Abstract Rijndael base; subclasses put their framework object in _Rijndael, and Create resolves
 * a concrete instance by name through CryptoConfig and casts it.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class Rijndael : SymmetricAlgorithm
    {
        internal System.Security.Cryptography.Rijndael _Rijndael;

        protected Rijndael()
            : base()
        {}

        public static new Rijndael Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.Rijndael");
        }

        public static new Rijndael Create(string algName)
        {
            return (Rijndael)CryptoConfig.CreateFromName(algName);
        }
    }
}
