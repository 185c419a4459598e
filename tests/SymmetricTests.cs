/*
 * Tests the four symmetric algorithms, their transforms and CryptoStream: round trips in CBC and
 * ECB with two paddings, key and IV size checks, legal sizes, weak DES keys, and the Rijndael
 * transform's chaining and Reset. Transform drives an ICryptoTransform by hand, sending whole
 * blocks first and the remainder through the final call, so these round trips need no stream.
 * Failures are expected as the library's CryptographicException or as NotSupportedException.
 */
using System;
using System.Linq;
using System.Text;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.Cryptography;
using Xunit;

namespace Security.Tests
{
    public class SymmetricTests
    {
        /// <summary>
        /// 43 bytes, not a multiple of 8 or 16, so padding always has bytes to add.
        /// </summary>
        private static readonly byte[] Plain = Encoding.ASCII.GetBytes("The quick brown fox jumps over the lazy dog");

        public static TheoryData<SymmetricAlgorithm> Algorithms()
        {
            // DES, TripleDES and RC2 have 8-byte blocks; Rijndael has 16 by default.
            return new TheoryData<SymmetricAlgorithm> { new DESCryptoServiceProvider(), new TripleDESCryptoServiceProvider(), new RC2CryptoServiceProvider(), new RijndaelManaged() };
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] input)
        {
            // For 43 bytes and an 8-byte block, whole is 40. Those 40 go through TransformBlock
            // and the last 3 go to TransformFinalBlock, which with PKCS7 returns one 8-byte block,
            // 48 bytes in all.
            int whole = input.Length / transform.InputBlockSize * transform.InputBlockSize;
            byte[] output = new byte[whole];
            int written = transform.TransformBlock(input, 0, whole, output, 0);
            byte[] last = transform.TransformFinalBlock(input, whole, input.Length - whole);
            // Sized from written, not whole, so a transform whose TransformBlock outputs fewer
            // bytes than it took still gives the right result.
            byte[] result = new byte[written + last.Length];
            Array.Copy(output, result, written);
            Array.Copy(last, 0, result, written, last.Length);
            return result;
        }

        [Theory]
        [MemberData(nameof(Algorithms))]
        public void RoundTrip(SymmetricAlgorithm algorithm)
        {
            algorithm.GenerateKey();
            algorithm.GenerateIV();
            algorithm.Mode = CipherMode.CBC;
            algorithm.Padding = PaddingMode.PKCS7;
            byte[] cipher = Transform(algorithm.CreateEncryptor(), Plain);
            Assert.NotEqual(Plain, cipher);
            // The decryptor gets the key and IV explicitly, here the same ones the encryptor used.
            Assert.Equal(Plain, Transform(algorithm.CreateDecryptor(algorithm.Key, algorithm.IV), cipher));

            // Saved before GenerateKey replaces the algorithm's key, so both transforms below
            // share one key.
            byte[] key = algorithm.Key;
            byte[] iv = algorithm.IV;
            // The transform keeps the key it is given, whatever the algorithm's own key becomes.
            algorithm.GenerateKey();
            algorithm.Mode = CipherMode.ECB;
            // With Zeros padding the 43 bytes become 48 for both 8- and 16-byte blocks, and
            // decryption keeps the 5 zero bytes. So only the prefix equals Plain, and the last
            // byte is 0.
            algorithm.Padding = PaddingMode.Zeros;
            byte[] decrypted = Transform(algorithm.CreateDecryptor(key, iv), Transform(algorithm.CreateEncryptor(key, iv), Plain));
            // BlockSize is in bits; dividing by 8 gives bytes.
            Assert.Equal(0, decrypted.Length % (algorithm.BlockSize / 8));
            Assert.Equal(Plain, decrypted.Take(Plain.Length));
            Assert.Equal(0, decrypted[decrypted.Length - 1]);
        }

        [Theory]
        [MemberData(nameof(Algorithms))]
        public void WrongKeyLengthThrowsTheLibrarysException(SymmetricAlgorithm algorithm)
        {
            // A 3-byte IV and a 24-bit key size are invalid for all four algorithms; the 3-byte
            // Key is checked for all but DES.
            Assert.Throws<CryptographicException>(() => algorithm.IV = new byte[3]);
            Assert.Throws<CryptographicException>(() => algorithm.KeySize = 24);
            if (!(algorithm is DES))
            {
                Assert.Throws<CryptographicException>(() => algorithm.Key = new byte[3]);
            }
        }

        [Fact]
        public void WrongKeyForATransformThrowsTheLibrarysException()
        {
            // A 3-byte key passed straight to CreateEncryptor or CreateDecryptor must fail with
            // the library's CryptographicException.
            Assert.Throws<CryptographicException>(() => new TripleDESCryptoServiceProvider().CreateEncryptor(new byte[3], new byte[8]));
            Assert.Throws<CryptographicException>(() => new DESCryptoServiceProvider().CreateEncryptor(new byte[3], new byte[8]));
            Assert.Throws<CryptographicException>(() => new RC2CryptoServiceProvider().CreateDecryptor(new byte[3], new byte[8]));
        }

        [Fact]
        public void CryptoStreamRoundTrip()
        {
            TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
            MemoryStream cipher = new MemoryStream();
            CryptoStream encrypt = new CryptoStream(cipher, tripleDes.CreateEncryptor(), CryptoStreamMode.Write);
            // The 43 bytes arrive in two writes of 10 and 33, and FlushFinalBlock pads them to 48.
            encrypt.Write(Plain, 0, 10);
            encrypt.Write(Plain, 10, Plain.Length - 10);
            encrypt.FlushFinalBlock();
            // Length is not supported on a CryptoStream.
            Assert.Throws<NotSupportedException>(() => encrypt.Length);
            Assert.Equal(48, cipher.ToArray().Length);

            CryptoStream decrypt = new CryptoStream(new MemoryStream(cipher.ToArray()), tripleDes.CreateDecryptor(), CryptoStreamMode.Read);
            Assert.True(decrypt.CanRead);
            // 64 bytes are more than the 43 decrypted ones; the loop stops when Read returns 0.
            byte[] buffer = new byte[64];
            int length = 0;
            int read;
            while ((read = decrypt.Read(buffer, length, buffer.Length - length)) > 0)
            {
                length += read;
            }
            Assert.Equal(Plain, buffer.Take(length));
            Assert.Throws<NotSupportedException>(() => decrypt.Seek(0, SeekOrigin.Begin));
        }

        [Fact]
        public void CryptoStreamBadPaddingThrowsTheLibrarysException()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Padding = PaddingMode.None;
            CryptoStream decrypt = new CryptoStream(new MemoryStream(), rijndael.CreateDecryptor(), CryptoStreamMode.Write);
            // With no padding, 5 bytes are not a whole 16-byte block, so finishing the decryption
            // fails.
            decrypt.Write(new byte[5], 0, 5);
            Assert.Throws<CryptographicException>(() => decrypt.FlushFinalBlock());
        }

        [Fact]
        public void LegalSizes()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            KeySizes sizes = Assert.Single(rijndael.LegalKeySizes);
            // Key sizes from 128 to 256 in steps of 64 make 192 valid and 100 not.
            Assert.Equal(new[] { 128, 256, 64 }, new[] { sizes.MinSize, sizes.MaxSize, sizes.SkipSize });
            Assert.Equal(128, Assert.Single(rijndael.LegalBlockSizes).MinSize);
            Assert.True(rijndael.ValidKeySize(192));
            Assert.False(rijndael.ValidKeySize(100));
            Assert.Equal(64, Assert.Single(new DESCryptoServiceProvider().LegalKeySizes).MaxSize);

            // RSA's legal key sizes must be the platform provider's, whatever they are.
            System.Security.Cryptography.KeySizes platform = new System.Security.Cryptography.RSACryptoServiceProvider().LegalKeySizes[0];
            sizes = Assert.Single(new RSACryptoServiceProvider().LegalKeySizes);
            Assert.Equal(new[] { platform.MinSize, platform.MaxSize, platform.SkipSize }, new[] { sizes.MinSize, sizes.MaxSize, sizes.SkipSize });
        }

        [Fact]
        public void WeakKeys()
        {
            Assert.True(DES.IsWeakKey(HashTests.Bytes("0101010101010101")));
            Assert.False(DES.IsWeakKey(HashTests.Bytes("0123456789abcdef")));
            Assert.True(DES.IsSemiWeakKey(HashTests.Bytes("01fe01fe01fe01fe")));
            // A 16-byte key whose two 8-byte halves are the same counts as weak; with different
            // halves it does not.
            Assert.True(TripleDES.IsWeakKey(HashTests.Bytes("0123456789abcdef0123456789abcdef")));
            Assert.False(TripleDES.IsWeakKey(HashTests.Bytes("0123456789abcdeffedcba9876543210")));
            // A 5-byte key is not a valid length for either check and throws.
            Assert.Throws<CryptographicException>(() => DES.IsWeakKey(new byte[5]));
            Assert.Throws<CryptographicException>(() => DES.IsSemiWeakKey(new byte[5]));
            Assert.Throws<CryptographicException>(() => TripleDES.IsWeakKey(new byte[5]));
            // Setting a key that the test expects to be weak on DES throws.
            Assert.Throws<CryptographicException>(() => new DESCryptoServiceProvider().Key = HashTests.Bytes("0101010101010101"));
        }

        [Fact]
        public void RijndaelManagedTransformEncryptsAndResets()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] key = HashTests.Bytes("000102030405060708090a0b0c0d0e0f");
            byte[] input = HashTests.Bytes("00112233445566778899aabbccddeeff");
            rijndael.Mode = CipherMode.CBC;
            // CreateEncryptor on RijndaelManaged gives a RijndaelManagedTransform, and its block
            // size value is 128 bits.
            RijndaelManagedTransform transform = Assert.IsType<RijndaelManagedTransform>(rijndael.CreateEncryptor(key, new byte[16]));
            Assert.Equal(128, transform.BlockSizeValue);
            byte[] output = new byte[32];
            transform.TransformBlock(input, 0, 16, output, 0);
            // Encrypting the same input again gives a different block, because CBC chains from the
            // previous output.
            transform.TransformBlock(input, 0, 16, output, 16);
            // FIPS-197 C.1: AES-128 of this block under this key, which CBC with a zero IV gives first.
            Assert.Equal("69c4e0d86a7b0430d8cdb78070b4c55a", HashTests.Hex(output).Substring(0, 32));
            Assert.NotEqual(HashTests.Hex(output).Substring(0, 32), HashTests.Hex(output).Substring(32));
            // Reset returns to the zero IV, so the first block comes out as before.
            transform.Reset();
            transform.TransformBlock(input, 0, 16, output, 0);
            Assert.Equal("69c4e0d86a7b0430d8cdb78070b4c55a", HashTests.Hex(output).Substring(0, 32));
            // The decryptor is the same transform type.
            Assert.IsType<RijndaelManagedTransform>(rijndael.CreateDecryptor(key, new byte[16]));
        }
    }
}
