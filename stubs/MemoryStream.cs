// Stand-in for the host's IO types: the host's SDK can't be had here.
namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// A host stream over a framework MemoryStream; every member forwards to it.
    /// </summary>
    public class MemoryStream : Stream
    {
        internal System.IO.MemoryStream _MemoryStream;
        internal override System.IO.Stream InternalStream
        {
            get
            {
                return _MemoryStream;
            }
            set
            {
                _MemoryStream = (System.IO.MemoryStream)value;
            }
        }
        public MemoryStream()
        {
            _MemoryStream = new System.IO.MemoryStream();
        }
        public MemoryStream(byte[] buffer)
        {
            _MemoryStream = new System.IO.MemoryStream(buffer);
        }
        public override bool CanRead
        {
            get { return _MemoryStream.CanRead; }
        }
        public override bool CanSeek
        {
            get { return _MemoryStream.CanSeek; }
        }
        public override bool CanWrite
        {
            get { return _MemoryStream.CanWrite; }
        }
        public override long Length
        {
            get { return _MemoryStream.Length; }
        }
        public override long Position
        {
            get { return _MemoryStream.Position; }
            set { _MemoryStream.Position = value; }
        }
        public override void Flush()
        {
            _MemoryStream.Flush();
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _MemoryStream.Read(buffer, offset, count);
        }
        public override long Seek(long offset, SeekOrigin origin)
        {
            return _MemoryStream.Seek(offset, (System.IO.SeekOrigin)origin);
        }
        public override void SetLength(long value)
        {
            _MemoryStream.SetLength(value);
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            _MemoryStream.Write(buffer, offset, count);
        }
        public byte[] ToArray()
        {
            return _MemoryStream.ToArray();
        }
    }
}
