/*
 * Holds DSA key components as byte arrays plus the generation counter.
 */
using System;
using System.Security.Cryptography;


namespace Crestron.SimplSharp.Cryptography
{
    [Serializable]
    public struct DSAParameters
    {
        public int Counter;
        public byte[] G;
        public byte[] J;
        public byte[] P;
        public byte[] Q;
        public byte[] Seed;
        /// <summary>
        /// NonSerialized keeps the private key X out of any serialized copy.
        /// </summary>
        [NonSerialized]
        public byte[] X;
        public byte[] Y;
    }
}
