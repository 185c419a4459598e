/*
 * Abstract base for key-exchange encryption with an internal slot for a system formatter; both
 * CreateKeyExchange overloads, SetKey and the read-only Parameters are left to subclasses, and
 * nothing here reads the slot.
 */
using System;
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class AsymmetricKeyExchangeFormatter
    {
        internal System.Security.Cryptography.AsymmetricKeyExchangeFormatter _AsymmetricKeyExchangeFormatter;
        protected AsymmetricKeyExchangeFormatter()
        {
        }
        public abstract byte[] CreateKeyExchange(byte[] data);
        public abstract byte[] CreateKeyExchange(byte[] data, System.Type symAlgType);
        public abstract void SetKey(AsymmetricAlgorithm key);
        public abstract string Parameters
        {
            get;
        }
    }
}
