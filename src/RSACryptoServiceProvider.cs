/*
 * Adapts the framework RSA provider. Each constructor creates one framework instance and stores it
 * both in this class's field and in _AsymmetricAlgorithm, which the formatter, deformatter and
 * signature classes read from a key they are given, so they all use this same key pair. Key
 * parameters cross between this namespace's RSAParameters and the framework struct by
 * field-by-field copying. Some members translate framework CryptographicException into this
 * namespace's type with only the message, while others let the framework exception escape
 * unchanged.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class RSACryptoServiceProvider : RSA, ICspAsymmetricAlgorithm
    {
        internal System.Security.Cryptography.RSACryptoServiceProvider _RSACryptoServiceProvider;

        public RSACryptoServiceProvider()
            : base()
        {
            try
            {
                _RSACryptoServiceProvider = new System.Security.Cryptography.RSACryptoServiceProvider();
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            { throw new CryptographicException(ex.Message); }


            _AsymmetricAlgorithm = _RSACryptoServiceProvider;
        }

        /// <summary>
        /// Reads parameters._CspParameters, so a null parameters throws NullReferenceException
        /// before the framework is called.
        /// </summary>
        public RSACryptoServiceProvider(CspParameters parameters)
            : base()
        {
            try
            {
                _RSACryptoServiceProvider = new System.Security.Cryptography.RSACryptoServiceProvider(parameters._CspParameters);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            { throw new CryptographicException(ex.Message); }


            _AsymmetricAlgorithm = _RSACryptoServiceProvider;
        }


        /// <summary>
        /// keySize is in bits, e.g. 2048; a size the framework does not support raises a
        /// CryptographicException, rethrown here as this namespace's type.
        /// </summary>
        public RSACryptoServiceProvider(int keySize)
            : base()
        {
            try
            {
                _RSACryptoServiceProvider = new System.Security.Cryptography.RSACryptoServiceProvider(keySize);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            { throw new CryptographicException(ex.Message); }


            _AsymmetricAlgorithm = _RSACryptoServiceProvider;
        }

        public RSACryptoServiceProvider(int keySize, CspParameters parameters)
            : base()
        {
            try
            {
                _RSACryptoServiceProvider = new System.Security.Cryptography.RSACryptoServiceProvider(keySize, parameters._CspParameters);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            { throw new CryptographicException(ex.Message); }


            _AsymmetricAlgorithm = _RSACryptoServiceProvider;
        }

        /// <summary>
        /// Each read builds a new CspKeyContainerInfo around the framework's container info.
        /// </summary>
        public CspKeyContainerInfo CspKeyContainerInfo { get { return new CspKeyContainerInfo(_RSACryptoServiceProvider.CspKeyContainerInfo); } }

        public override string KeyExchangeAlgorithm { get { return _RSACryptoServiceProvider.KeyExchangeAlgorithm; } }

        /// <summary>
        /// Has no setter; the size comes from the constructor's keySize or from the framework's
        /// choice.
        /// </summary>
        public override int KeySize { get { return _RSACryptoServiceProvider.KeySize; } }

        public bool PersistKeyInCsp
        {
            get { return _RSACryptoServiceProvider.PersistKeyInCsp; }
            set { _RSACryptoServiceProvider.PersistKeyInCsp = value; }
        }

        /// <summary>
        /// True when only the public key is held, e.g. after ImportParameters with D left null.
        /// </summary>
        public bool PublicOnly { get { return _RSACryptoServiceProvider.PublicOnly; } }

        public override string SignatureAlgorithm { get { return _RSACryptoServiceProvider.SignatureAlgorithm; } }

        /// <summary>
        /// Static and forwarded to the framework class, so setting it affects every framework RSA
        /// provider in the process, not only this instance.
        /// </summary>
        public static bool UseMachineKeyStore
        {
            get { return System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore; }
            set { System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = value; }
        }

        /// <summary>
        /// fOAEP true selects OAEP padding, false PKCS#1 v1.5; errors arrive as the framework
        /// exception type because nothing is caught here.
        /// </summary>
        public byte[] Decrypt(byte[] rgb, bool fOAEP)
        {
            return _RSACryptoServiceProvider.Decrypt(rgb, fOAEP);
        }

        public override byte[] DecryptValue(byte[] rgb)
        {
            return _RSACryptoServiceProvider.DecryptValue(rgb);
        }

        protected override void Dispose(bool disposing) { }

        /// <summary>
        /// Same padding choice as Decrypt; data too long for the key and padding is rejected by the
        /// framework and rethrown as this namespace's CryptographicException.
        /// </summary>
        public byte[] Encrypt(byte[] rgb, bool fOAEP)
        {
            try { return _RSACryptoServiceProvider.Encrypt(rgb, fOAEP); }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        public override byte[] EncryptValue(byte[] rgb)
        {
            return _RSACryptoServiceProvider.EncryptValue(rgb);
        }

        /// <summary>
        /// Produces the CryptoAPI key blob; with includePrivateParameters false only the public
        /// part is written.
        /// </summary>
        public byte[] ExportCspBlob(bool includePrivateParameters)
        {
            return _RSACryptoServiceProvider.ExportCspBlob(includePrivateParameters);
        }

        /// <summary>
        /// The framework result is copied field by field; the byte arrays are shared by reference,
        /// not duplicated. With includePrivateParameters false the framework leaves D, DP, DQ,
        /// InverseQ, P and Q null, so only Modulus and Exponent carry data.
        /// </summary>
        public override RSAParameters ExportParameters(bool includePrivateParameters)
        {
            RSAParameters tempKeyParams = new RSAParameters();
            try
            {
                // Asking for private parameters from a public-only key fails here and is rethrown
                // below.
                System.Security.Cryptography.RSAParameters tempRSAKeyparam = _RSACryptoServiceProvider.ExportParameters(includePrivateParameters);
                tempKeyParams.D= tempRSAKeyparam.D;
                tempKeyParams.DP=tempRSAKeyparam.DP;
                tempKeyParams.DQ = tempRSAKeyparam.DQ;
                tempKeyParams.Exponent = tempRSAKeyparam.Exponent;
                tempKeyParams.InverseQ = tempRSAKeyparam.InverseQ;
                tempKeyParams.Modulus = tempRSAKeyparam.Modulus;
                tempKeyParams.P = tempRSAKeyparam.P;
                tempKeyParams.Q = tempRSAKeyparam.Q;
            }
            catch (System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
            return tempKeyParams;
        }

        public void ImportCspBlob(byte[] keyBlob)
        {
            _RSACryptoServiceProvider.ImportCspBlob(keyBlob);
        }

        /// <summary>
        /// Copies each field into a framework struct before importing; supplying only Modulus and
        /// Exponent imports a public key, after which PublicOnly is true.
        /// </summary>
        public override void ImportParameters(RSAParameters parameters)
        {
            System.Security.Cryptography.RSAParameters tempRSAKeyparam = new System.Security.Cryptography.RSAParameters();
            tempRSAKeyparam.D = parameters.D;
            tempRSAKeyparam.DP = parameters.DP;
            tempRSAKeyparam.DQ = parameters.DQ;
            tempRSAKeyparam.Exponent = parameters.Exponent;
            tempRSAKeyparam.InverseQ = parameters.InverseQ;
            tempRSAKeyparam.Modulus = parameters.Modulus;
            tempRSAKeyparam.P = parameters.P;
            tempRSAKeyparam.Q = parameters.Q;
            try
            {
                _RSACryptoServiceProvider.ImportParameters(tempRSAKeyparam);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }

        /// <summary>
        /// halg is passed to the framework as given, which hashes buffer with it and signs the
        /// digest.
        /// </summary>
        public byte[] SignData(byte[] buffer, object halg)
        {
            return _RSACryptoServiceProvider.SignData(buffer, halg);
        }

        /// <summary>
        /// The stream is unwrapped with GetSystemStream so the framework reads it directly from its
        /// current position.
        /// </summary>
        public byte[] SignData(Crestron.SimplSharp.CrestronIO.Stream inputStream, object halg)
        {
            return _RSACryptoServiceProvider.SignData(inputStream.GetSystemStream(), halg);
        }

        /// <summary>
        /// Signs only count bytes starting at offset, e.g. offset 4 and count 10 covers bytes 4
        /// through 13.
        /// </summary>
        public byte[] SignData(byte[] buffer, int offset, int count, object halg)
        {
            return _RSACryptoServiceProvider.SignData(buffer, offset, count, halg);
        }

        /// <summary>
        /// Signs an already computed hash; str identifies its hash algorithm, and the hash length
        /// must match that algorithm.
        /// </summary>
        public byte[] SignHash(byte[] rgbHash, string str)
        {
            try
            {
                return _RSACryptoServiceProvider.SignHash(rgbHash, str);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }

        public bool VerifyData(byte[] buffer, object halg, byte[] signature)
        {
            return _RSACryptoServiceProvider.VerifyData(buffer, halg, signature);
        }

        /// <summary>
        /// A mismatch returns false; failures such as an unknown algorithm identifier are rethrown
        /// as this namespace's type.
        /// </summary>
        public bool VerifyHash(byte[] rgbHash, string str, byte[] rgbSignature)
        {
            try
            {
                return _RSACryptoServiceProvider.VerifyHash(rgbHash, str, rgbSignature);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }
    }
}
