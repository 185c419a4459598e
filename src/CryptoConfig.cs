using System;
using System.Collections.Generic;

namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// Creates the library's algorithms by name. The full name of an abstract type creates its
    /// default class; the full name of a public concrete class creates that class.
    /// </summary>
    internal static class CryptoConfig
    {
        private const string Prefix = "Crestron.SimplSharp.Cryptography.";

        private static readonly Dictionary<string, Type> defaultTypes = new Dictionary<string, Type>
        {
            { Prefix + "AsymmetricAlgorithm", typeof(RSACryptoServiceProvider) },
            { Prefix + "RSA", typeof(RSACryptoServiceProvider) },
            { Prefix + "DSA", typeof(DSACryptoServiceProvider) },
            { Prefix + "SymmetricAlgorithm", typeof(RijndaelManaged) },
            { Prefix + "Rijndael", typeof(RijndaelManaged) },
            { Prefix + "DES", typeof(DESCryptoServiceProvider) },
            { Prefix + "TripleDES", typeof(TripleDESCryptoServiceProvider) },
            { Prefix + "RC2", typeof(RC2CryptoServiceProvider) },
            { Prefix + "HashAlgorithm", typeof(SHA1CryptoServiceProvider) },
            { Prefix + "SHA1", typeof(SHA1CryptoServiceProvider) },
            { Prefix + "MD5", typeof(MD5CryptoServiceProvider) },
            { Prefix + "RandomNumberGenerator", typeof(RNGCryptoServiceProvider) }
        };

        /// <summary>
        /// Any other name gives null. args go to the constructor of the class that is created.
        /// </summary>
        public static object CreateFromName(string name, params object[] args)
        {
            Type type;
            if (!defaultTypes.TryGetValue(name, out type))
            {
                type = typeof(CryptoConfig).Assembly.GetType(name);
                if (type == null || !type.IsClass || !type.IsPublic || type.IsAbstract)
                {
                    return null;
                }
            }
            return Activator.CreateInstance(type, args);
        }
    }
}
