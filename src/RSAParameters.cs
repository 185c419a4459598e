using System;

namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// The private fields are excluded from serialization; after a round trip they are null.
    /// </summary>
    [Serializable]
    public struct RSAParameters
    {
        [NonSerialized]
        public byte[] D;
        [NonSerialized]
        public byte[] DP;
        [NonSerialized]
        public byte[] DQ;
        public byte[] Exponent;
        [NonSerialized]
        public byte[] InverseQ;
        public byte[] Modulus;
        [NonSerialized]
        public byte[] P;
        [NonSerialized]
        public byte[] Q;
    }
}
