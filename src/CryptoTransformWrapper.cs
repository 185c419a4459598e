/*
 * Wraps a platform System.Security.Cryptography.ICryptoTransform so it can be used as this
 * namespace's ICryptoTransform, the reverse of the unwrapper. Each member forwards to the stored
 * platform transform without checking or converting arguments or exceptions.
 */
using System.Security.Cryptography;
using System;

namespace Crestron.SimplSharp.Cryptography
{
    internal class CryptoTransformWrapper : Crestron.SimplSharp.Cryptography.ICryptoTransform, System.IDisposable
    {
        internal System.Security.Cryptography.ICryptoTransform _ICryptoTransform;

        public CryptoTransformWrapper(System.Security.Cryptography.ICryptoTransform inputICryptoTransform)
        {
            this._ICryptoTransform = inputICryptoTransform;
        }

        /// <summary>
        /// The unqualified ICryptoTransform resolves to the namespace's own interface, the one the
        /// class declares, so these explicit members can be reached only through that interface
        /// type.
        /// </summary>
        bool ICryptoTransform.CanReuseTransform
        {
            get
            {
                return _ICryptoTransform.CanReuseTransform;
            }
        }

        bool ICryptoTransform.CanTransformMultipleBlocks
        {
            get
            {
                return _ICryptoTransform.CanTransformMultipleBlocks;
            }
        }

        int ICryptoTransform.InputBlockSize
        {
            get
            {
                return _ICryptoTransform.InputBlockSize;
            }
        }

        int ICryptoTransform.OutputBlockSize
        {
            get
            {
                return _ICryptoTransform.OutputBlockSize;
            }
        }

        int ICryptoTransform.TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return _ICryptoTransform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        byte[] ICryptoTransform.TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return _ICryptoTransform.TransformFinalBlock(inputBuffer, inputOffset, inputCount);
        }

        /// <summary>
        /// This is explicit, so Dispose can be reached only through an IDisposable reference; it
        /// disposes the wrapped platform transform.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            _ICryptoTransform.Dispose();
        }
    }
}
