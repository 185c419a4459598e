/*
 * Adapts a system CryptoStream to this library's Stream type: the constructor unwraps the target
 * stream with GetSystemStream, wraps the transform in CryptoTransformUnWrapper so the system
 * stream can call it, and casts the mode enum numerically. Reads, writes, flushes, Seek and
 * SetLength go straight to the system stream, while Length and Position throw
 * NotSupportedException without consulting it. Only FlushFinalBlock converts system cryptographic
 * errors into this library's exception.
 */
using System;
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public class CryptoStream : Crestron.SimplSharp.CrestronIO.Stream
    {
        internal System.Security.Cryptography.CryptoStream _CryptoStream;        
        internal override System.IO.Stream InternalStream
        {
            get
            {
                return _CryptoStream;
            }
            set
            {
                // The cast throws InvalidCastException for any stream that is not a system
                // CryptoStream.
                _CryptoStream = (System.Security.Cryptography.CryptoStream)value;
            }
        }
        public CryptoStream(Crestron.SimplSharp.CrestronIO.Stream stream, ICryptoTransform transform, CryptoStreamMode mode)
        {
            // The numeric casts of mode here and of origin in Seek rely on both enum pairs sharing
            // values.
            _CryptoStream = new System.Security.Cryptography.CryptoStream(stream.GetSystemStream(), new CryptoTransformUnWrapper(transform), (System.Security.Cryptography.CryptoStreamMode)mode);
        }
        public override bool CanRead
        {
            get { return _CryptoStream.CanRead; }
        }
        public override bool CanSeek
        {
            get { return _CryptoStream.CanSeek; }
        }
        public override bool CanWrite
        {
            get { return _CryptoStream.CanWrite; }
        }
        public override long Length
        {
            get
            {
                throw new NotSupportedException();
            }
        }
        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        public override void Flush()
        {
            _CryptoStream.Flush();
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _CryptoStream.Read(buffer, offset, count);
        }
        public override long Seek(long offset, Crestron.SimplSharp.CrestronIO.SeekOrigin origin)
        {
            return _CryptoStream.Seek(offset, (System.IO.SeekOrigin)origin);
        }
        public override void SetLength(long value)
        {
            _CryptoStream.SetLength(value);
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            _CryptoStream.Write(buffer, offset, count);
        }
        public void Clear()
        {
            _CryptoStream.Clear();
        }
        /// <summary>
        /// Call this after the last Write so the transform processes its final block, including any
        /// padding.
        /// </summary>
        public void FlushFinalBlock()
        {
            try
            {
                _CryptoStream.FlushFinalBlock();
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new CryptographicException(ex.Message);
            }
        }
    }
}
