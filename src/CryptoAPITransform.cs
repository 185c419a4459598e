/*
 * Exposes a system CryptoAPITransform stored in an internal field that other code in the assembly
 * must assign, since no constructor here sets it. Each member forwards to that object; only
 * TransformFinalBlock translates a system CryptographicException into this library's type, so
 * TransformBlock and the rest let system exceptions through.
 */
using System;
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class CryptoAPITransform
    {
        internal System.Security.Cryptography.CryptoAPITransform _CryptoAPITransform;
        public void Clear() 
        {
            _CryptoAPITransform.Clear();
        }
        /// <summary>
        /// Forwards to the system Reset despite the lowercase name.
        /// </summary>
        public void reset()
        {
            _CryptoAPITransform.Reset();
        }
        /// <summary>
        /// Writes into outputBuffer starting at outputOffset and returns the number of bytes
        /// written, per the system transform contract.
        /// </summary>
        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return _CryptoAPITransform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }
        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            try
            {
                return _CryptoAPITransform.TransformFinalBlock(inputBuffer, inputOffset, inputCount);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                // Keeps only the message of the system exception.
                throw new CryptographicException(ex.Message);
            }
        }
        public bool CanReuseTransform
        {
            get
            {
                return _CryptoAPITransform.CanReuseTransform;
            }
        } 
        public bool CanTransformMultipleBlocks
        {
            get
            {
                return _CryptoAPITransform.CanTransformMultipleBlocks;
            }
        } 
        public int InputBlockSize
        {
            get
            {
                return _CryptoAPITransform.InputBlockSize;
            }
        } 
        public IntPtr KeyHandle
        {
            get
            {
                return _CryptoAPITransform.KeyHandle;
            }
        } 
        public int OutputBlockSize
        {
            get
            {
                return _CryptoAPITransform.OutputBlockSize;
            }
        }
    }
}
