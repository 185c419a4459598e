// Stand-in for the host's IO types: the host's SDK can't be had here.
namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// Base of the host's streams. A subclass hands its framework stream through InternalStream,
    /// and every member here forwards to that stream unless the subclass overrides it.
    /// </summary>
    public abstract class Stream
    {
        internal abstract System.IO.Stream InternalStream
        {
            get;
            set;
        }
        public virtual bool CanRead
        {
            get { return InternalStream.CanRead; }
        }
        public virtual bool CanSeek
        {
            get { return InternalStream.CanSeek; }
        }
        public virtual bool CanWrite
        {
            get { return InternalStream.CanWrite; }
        }
        public virtual long Length
        {
            get { return InternalStream.Length; }
        }
        public virtual long Position
        {
            get { return InternalStream.Position; }
            set { InternalStream.Position = value; }
        }
        public virtual void Flush()
        {
            InternalStream.Flush();
        }
        public virtual int Read(byte[] buffer, int offset, int count)
        {
            return InternalStream.Read(buffer, offset, count);
        }
        public virtual long Seek(long offset, SeekOrigin origin)
        {
            return InternalStream.Seek(offset, (System.IO.SeekOrigin)origin);
        }
        public virtual void SetLength(long value)
        {
            InternalStream.SetLength(value);
        }
        public virtual void Write(byte[] buffer, int offset, int count)
        {
            InternalStream.Write(buffer, offset, count);
        }
        internal System.IO.Stream GetSystemStream()
        {
            return this.InternalStream;
        }
    }
}
