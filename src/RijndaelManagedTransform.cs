/*
 * Exposes a framework Rijndael transform through this namespace's ICryptoTransform, forwarding
 * every property and block call to the wrapped object. Callers pass whole blocks through
 * TransformBlock and then call TransformFinalBlock once for the remaining bytes, which applies or
 * removes padding.
 */
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// Forwards to a framework transform held in an internal field; RijndaelManaged sets it when
    /// it hands out the transform.
    /// </summary>
    public sealed class RijndaelManagedTransform : ICryptoTransform
    {
        /// <summary>
        /// Null on an instance built with new directly, so each member would then throw
        /// NullReferenceException.
        /// </summary>
        internal System.Security.Cryptography.RijndaelManagedTransform _RijndaelManagedTransform;

        public int BlockSizeValue { get { return _RijndaelManagedTransform.BlockSizeValue; } }

        public bool CanReuseTransform { get { return _RijndaelManagedTransform.CanReuseTransform; } }

        public bool CanTransformMultipleBlocks { get { return _RijndaelManagedTransform.CanTransformMultipleBlocks; } }

        /// <summary>
        /// Block sizes are in bytes, e.g. 16 for the default 128-bit block.
        /// </summary>
        public int InputBlockSize { get { return _RijndaelManagedTransform.InputBlockSize; } }

        public int OutputBlockSize { get { return _RijndaelManagedTransform.OutputBlockSize; } }

        public void Clear()
        {
            _RijndaelManagedTransform.Clear();
        }

        public void Reset()
        {
            _RijndaelManagedTransform.Reset();
        }

        /// <summary>
        /// Framework exceptions pass through untranslated here.
        /// </summary>
        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return _RijndaelManagedTransform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        /// <summary>
        /// A bad padding or length on decryption is rethrown as this namespace's
        /// CryptographicException.
        /// </summary>
        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            try { return _RijndaelManagedTransform.TransformFinalBlock(inputBuffer, inputOffset, inputCount); }
            catch(System.Security.Cryptography.CryptographicException ex) { throw new CryptographicException(ex.Message); }
        }

        public void Dispose() { }
    }
}
