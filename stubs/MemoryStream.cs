// Stand-in for the host's IO types: the host's SDK can't be had here.
namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// A host stream over a framework MemoryStream; the base class forwards every stream member to
    /// it.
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
        public byte[] ToArray()
        {
            return _MemoryStream.ToArray();
        }
    }
}
