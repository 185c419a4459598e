namespace Crestron.SimplSharp.Cryptography
{
    /// <summary>
    /// What the RSA and DSA providers share: the key container and the key blobs.
    /// </summary>
    public interface ICspAsymmetricAlgorithm
    {
        CspKeyContainerInfo CspKeyContainerInfo
        {
            get;
        }
        byte[] ExportCspBlob(bool includePrivateParameters);
        void ImportCspBlob(byte[] rawData);
    }
}
