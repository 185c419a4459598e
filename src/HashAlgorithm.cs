namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// Base for the hash wrappers. A subclass must set _HashAlgorithm, because hashing goes
    /// through that object.
    /// </summary>
    public abstract class HashAlgorithm
    {
        internal System.Security.Cryptography.HashAlgorithm _HashAlgorithm;
        protected HashAlgorithm()
        {
        }
        public static HashAlgorithm Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.HashAlgorithm");
        }
        public static HashAlgorithm Create(string hashName)
        {
            // The cast throws InvalidCastException if the created object is not a HashAlgorithm.
            return (HashAlgorithm)CryptoConfig.CreateFromName(hashName);
        }
        /// <summary>
        /// The wrapped object also keeps the result as its hash value, which a signature formatter
        /// reads.
        /// </summary>
        public byte[] ComputeHash(byte[] buffer)
        {
            return this._HashAlgorithm.ComputeHash(buffer);
        }
        /// <summary>
        /// Releases the wrapped object when disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._HashAlgorithm.Dispose();
            }
        }
        protected abstract void HashCore(byte[] array, int ibStart, int cbSize);
        protected abstract byte[] HashFinal();
        public abstract void Initialize();
    }
}
