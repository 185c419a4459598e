/*
 * Base for symmetric ciphers that forwards to a system SymmetricAlgorithm in _SymmetricAlgorithm,
 * which a subclass must assign before any forwarding member runs. Setters convert a system
 * CryptographicException into this library's type, keeping only the message, while getters and
 * Clear pass exceptions through. Mode and Padding map between this library's enums and the system
 * ones by name through switch statements instead of casts, and the parameterless CreateEncryptor
 * and CreateDecryptor wrap the system transform in CryptoTransformWrapper. The static Create
 * overloads build instances by name through CryptoConfig.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public abstract class SymmetricAlgorithm : System.IDisposable
    {
        internal System.Security.Cryptography.SymmetricAlgorithm _SymmetricAlgorithm;
        protected SymmetricAlgorithm()
        {
        }
        /// <summary>
        /// Empty: disposing neither clears the wrapped algorithm nor calls Dispose(bool), so call
        /// Clear to release the wrapped algorithm's state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Dispose()
        {
        }
        public abstract ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV);
        public abstract ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV);
        public abstract void GenerateIV();
        public abstract void GenerateKey();
        /// <summary>
        /// Uses the wrapped algorithm's current Key and IV, which the system object generates on
        /// first use if none were set; the two-argument overloads take them explicitly.
        /// </summary>
        public virtual ICryptoTransform CreateDecryptor()
        {
            return new CryptoTransformWrapper(_SymmetricAlgorithm.CreateDecryptor());
        }
        public virtual ICryptoTransform CreateEncryptor()
        {
            return new CryptoTransformWrapper(_SymmetricAlgorithm.CreateEncryptor());
        }
        public void Clear()
        {
            _SymmetricAlgorithm.Clear();
        }
        public static SymmetricAlgorithm Create()
        {
            return Create("Crestron.SimplSharp.Cryptography.SymmetricAlgorithm");
        }
        public static SymmetricAlgorithm Create(string algName)
        {
            // If CryptoConfig returns an object of another type the cast throws
            // InvalidCastException; a null result passes through as null.
            return (SymmetricAlgorithm)CryptoConfig.CreateFromName(algName);
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// bitLength is in bits and is checked against the wrapped algorithm's legal key sizes; for
        /// DES, 64 passes and 128 does not.
        /// </summary>
        public bool ValidKeySize(int bitLength)
        {
            return this._SymmetricAlgorithm.ValidKeySize(bitLength);
        }
        public virtual int BlockSize
        {
            get
            {
                return _SymmetricAlgorithm.BlockSize;
            }
            set
            {
                // The system setter rejects sizes outside LegalBlockSizes; that error reaches the
                // caller as this library's CryptographicException.
                try
                {
                    _SymmetricAlgorithm.BlockSize = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public virtual int FeedbackSize
        {
            get
            {
                return _SymmetricAlgorithm.FeedbackSize;
            }
            set
            {
                try
                {
                    _SymmetricAlgorithm.FeedbackSize = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public virtual byte[] IV
        {
            get
            {
                return _SymmetricAlgorithm.IV;
            }
            set
            {
                try
                {
                    // A length that does not match the block size makes the system setter throw,
                    // rethrown here as this library's exception; for example DES, with 64-bit
                    // blocks, needs an 8-byte IV.
                    _SymmetricAlgorithm.IV = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public virtual byte[] Key
        {
            get
            {
                return _SymmetricAlgorithm.Key;
            }
            set
            {
                try
                {
                    // The key length must be a legal key size; for DES only 8 bytes are accepted.
                    _SymmetricAlgorithm.Key = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public virtual int KeySize
        {
            get
            {
                return _SymmetricAlgorithm.KeySize;
            }
            set
            {
                try
                {
                    // Changing KeySize on the system object drops any key it holds, so a new one
                    // is generated or must be set afterwards.
                    _SymmetricAlgorithm.KeySize = value;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public virtual KeySizes[] LegalBlockSizes
        {
            get
            {
                // Each read builds a new array of wrappers in the system order; LegalKeySizes
                // below does the same.
                KeySizes[] sizes = new KeySizes[this._SymmetricAlgorithm.LegalBlockSizes.Length];
                for (int i = 0; i < sizes.Length; i++)
                {
                    sizes[i] = new KeySizes(this._SymmetricAlgorithm.LegalBlockSizes[i]);
                }
                return sizes;
            }
        }
        public virtual KeySizes[] LegalKeySizes
        {
            get
            {
                KeySizes[] sizes = new KeySizes[this._SymmetricAlgorithm.LegalKeySizes.Length];
                for (int i = 0; i < sizes.Length; i++)
                {
                    sizes[i] = new KeySizes(this._SymmetricAlgorithm.LegalKeySizes[i]);
                }
                return sizes;
            }
        }
        public virtual CipherMode Mode
        {
            get
            {
                // Explicit mapping means the two enums need not share numeric values. For example,
                // a system CFB mode returns CipherMode.CFB; any system value outside the five
                // cases throws CryptographicException with the message Bad CipherMode.
                switch(_SymmetricAlgorithm.Mode)
                {
                    case System.Security.Cryptography.CipherMode.CBC:
                        return CipherMode.CBC;
                    case System.Security.Cryptography.CipherMode.CFB:
                        return CipherMode.CFB;
                    case System.Security.Cryptography.CipherMode.CTS:
                        return CipherMode.CTS;
                    case System.Security.Cryptography.CipherMode.ECB:
                        return CipherMode.ECB;
                    case System.Security.Cryptography.CipherMode.OFB:
                        return CipherMode.OFB;
                    default:
                        throw new CryptographicException("Bad CipherMode");
                }
            }
            set
            {
                try
                {
                    // A value matching none of the five cases falls through without a write,
                    // leaving the current mode in place and raising no error.
                    switch(value)
                    {
                        case (CipherMode.CBC):
                            _SymmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
                            break;
                        case (CipherMode.CFB):
                            _SymmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.CFB;
                            break;
                        case (CipherMode.CTS):
                            _SymmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.CTS;
                            break;
                        case (CipherMode.ECB):
                            _SymmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.ECB;
                            break;
                        case (CipherMode.OFB):
                            _SymmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.OFB;
                            break;
                    }
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public virtual PaddingMode Padding
        {
            get
            {
                // Maps by name like Mode; an unlisted system padding throws CryptographicException
                // with the message Bad Padding Mode.
                switch(_SymmetricAlgorithm.Padding)
                {
                    case System.Security.Cryptography.PaddingMode.ANSIX923:
                        return PaddingMode.ANSIX923;
                    case System.Security.Cryptography.PaddingMode.ISO10126:
                        return PaddingMode.ISO10126;
                    case System.Security.Cryptography.PaddingMode.None:
                        return PaddingMode.None;
                    case System.Security.Cryptography.PaddingMode.PKCS7:
                        return PaddingMode.PKCS7;
                    case System.Security.Cryptography.PaddingMode.Zeros:
                        return PaddingMode.Zeros;
                    default:
                        throw new CryptographicException("Bad Padding Mode");
                }
            }
            set
            {
                try
                {
                    // As with Mode, an unmatched value writes nothing and throws nothing; a
                    // matched one that the system rejects surfaces as this library's exception.
                    switch(value)
                    {
                        case (PaddingMode.ANSIX923):
                            _SymmetricAlgorithm.Padding = System.Security.Cryptography.PaddingMode.ANSIX923;
                            break;
                        case (PaddingMode.ISO10126):
                            _SymmetricAlgorithm.Padding = System.Security.Cryptography.PaddingMode.ISO10126;
                            break;
                        case (PaddingMode.None):
                            _SymmetricAlgorithm.Padding = System.Security.Cryptography.PaddingMode.None;
                            break;
                        // PKCS7 fills the last block with bytes equal to the pad count; for
                        // example, 3 missing bytes in an 8-byte block become three 0x03 bytes.
                        case (PaddingMode.PKCS7):
                            _SymmetricAlgorithm.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                            break;
                        // Zeros padding cannot be removed unambiguously on decryption when the
                        // data itself ends in zero bytes.
                        case (PaddingMode.Zeros):
                            _SymmetricAlgorithm.Padding = System.Security.Cryptography.PaddingMode.Zeros;
                            break;
                    }
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        protected int BlockSizeValue;
        protected int FeedbackSizeValue;
        protected byte[] IVValue;
        protected int KeySizeValue;
        protected byte[] KeyValue;
        protected KeySizes[] LegalBlockSizesValue;
        protected KeySizes[] LegalKeySizesValue;
        protected CipherMode ModeValue;
        protected PaddingMode PaddingValue;
    }
}
