namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// The library's transform; the members have the platform interface's signatures, so the
    /// wrappers can forward them one to one.
    /// </summary>
    public interface ICryptoTransform : System.IDisposable
    {
        bool CanReuseTransform
        {
            get;
        }
        bool CanTransformMultipleBlocks
        {
            get;
        }
        int InputBlockSize
        {
            get;
        }
        int OutputBlockSize
        {
            get;
        }
        int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
        byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount);
    }
}
