// Stand-in for the host's IO types: the host's SDK can't be had here.
namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// Base of the host's streams. A subclass hands its framework stream through InternalStream.
    /// </summary>
    public abstract class Stream
    {
        internal abstract System.IO.Stream InternalStream
        {
            get;
            set;
        }
        public abstract bool CanRead
        {
            get;
        }
        public abstract bool CanSeek
        {
            get;
        }
        public abstract bool CanWrite
        {
            get;
        }
        public abstract long Length
        {
            get;
        }
        public abstract long Position
        {
            get;
            set;
        }
        public abstract void Flush();
        public abstract int Read(byte[] buffer, int offset, int count);
        public abstract long Seek(long offset, SeekOrigin origin);
        public abstract void SetLength(long value);
        public abstract void Write(byte[] buffer, int offset, int count);
        internal System.IO.Stream GetSystemStream()
        {
            return this.InternalStream;
        }
    }
}
