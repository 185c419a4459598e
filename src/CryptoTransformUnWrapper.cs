/*
 * Adapts a transform of this namespace's ICryptoTransform type to the platform
 * System.Security.Cryptography.ICryptoTransform interface, so code that expects the platform
 * interface can drive it. Every member forwards straight to the wrapped instance, which the
 * constructor stores by reference. Block sizes, results and exceptions are whatever that instance
 * returns or throws.
 */
using System.Security.Cryptography;
using System;

namespace Crestron.SimplSharp.Cryptography
{
    internal class CryptoTransformUnWrapper : System.Security.Cryptography.ICryptoTransform, System.IDisposable
    {
        internal Crestron.SimplSharp.Cryptography.ICryptoTransform _CrestronICryptoTransform;

        public CryptoTransformUnWrapper(Crestron.SimplSharp.Cryptography.ICryptoTransform inputICryptoTransform)
        {
            this._CrestronICryptoTransform = inputICryptoTransform;
        }

        /// <summary>
        /// These members are explicit implementations, so they can be reached only through a
        /// reference typed as the platform interface, not through the class itself.
        /// </summary>
        bool System.Security.Cryptography.ICryptoTransform.CanReuseTransform
        {
            get
            {
                return _CrestronICryptoTransform.CanReuseTransform;
            }
        }

        bool System.Security.Cryptography.ICryptoTransform.CanTransformMultipleBlocks
        {
            get 
            {
                return _CrestronICryptoTransform.CanTransformMultipleBlocks;
            }
        }

        int System.Security.Cryptography.ICryptoTransform.InputBlockSize
        {
            get
            {
                return _CrestronICryptoTransform.InputBlockSize;                
            }
        }

        int System.Security.Cryptography.ICryptoTransform.OutputBlockSize
        {
            get
            {
                return _CrestronICryptoTransform.OutputBlockSize;
            }
        }
        
        int System.Security.Cryptography.ICryptoTransform.TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return _CrestronICryptoTransform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        byte[] System.Security.Cryptography.ICryptoTransform.TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return _CrestronICryptoTransform.TransformFinalBlock(inputBuffer, inputOffset, inputCount);
        }

        /// <summary>
        /// Unlike the other members this one is public, and disposing the wrapper also disposes the
        /// transform that was passed to the constructor.
        /// </summary>
        public void Dispose()
        {
            _CrestronICryptoTransform.Dispose();
        }
    }
}
