// Stand-in for the host's IO types: the host's SDK can't be had here.
namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// The values equal the framework enum, so casting between the two is a direct mapping.
    /// </summary>
    public enum SeekOrigin
    {
        Begin = System.IO.SeekOrigin.Begin,
        Current = System.IO.SeekOrigin.Current,
        End = System.IO.SeekOrigin.End
    }
}
