/*
 * Tests the hash, HMAC, PBKDF2 and random number classes against fixed expected outputs, plus the
 * factory methods that create algorithms by name. Hex and Bytes convert between byte arrays and
 * lowercase hex, and the other test classes use them too. Expected values are compared as hex
 * strings, so a failure shows both digests.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Crestron.SimplSharp.Cryptography;
using Xunit;

namespace Security.Tests
{
    public class HashTests
    {
        internal static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Takes two hex digits per byte, so "0b0c" gives { 0x0b, 0x0c }. An odd final digit is
        /// ignored, because integer division halves the length.
        /// </summary>
        internal static byte[] Bytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }

        private static readonly byte[] Abc = Encoding.ASCII.GetBytes("abc");

        [Fact]
        public void KnownDigestsOfAbc()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Hex(new MD5CryptoServiceProvider().ComputeHash(Abc)));
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hex(new SHA1CryptoServiceProvider().ComputeHash(Abc)));
            // SHA1Managed and SHA1CryptoServiceProvider must give the same digest.
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hex(new SHA1Managed().ComputeHash(Abc)));
        }

        [Fact]
        public void CreateGivesTheDefaultClasses()
        {
            // Each parameterless Create gives the default class for its abstract type.
            Assert.IsType<RSACryptoServiceProvider>(AsymmetricAlgorithm.Create());
            Assert.IsType<RSACryptoServiceProvider>(RSA.Create());
            Assert.IsType<DSACryptoServiceProvider>(DSA.Create());
            Assert.IsType<RijndaelManaged>(SymmetricAlgorithm.Create());
            Assert.IsType<RijndaelManaged>(Rijndael.Create());
            Assert.IsType<DESCryptoServiceProvider>(DES.Create());
            Assert.IsType<TripleDESCryptoServiceProvider>(TripleDES.Create());
            Assert.IsType<RC2CryptoServiceProvider>(RC2.Create());
            Assert.IsType<SHA1CryptoServiceProvider>(HashAlgorithm.Create());
            Assert.IsType<MD5CryptoServiceProvider>(MD5.Create());
            Assert.IsType<RNGCryptoServiceProvider>(RandomNumberGenerator.Create());
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hex(SHA1.Create().ComputeHash(Abc)));
        }

        [Fact]
        public void CreateByName()
        {
            Assert.IsType<SHA1Managed>(SHA1.Create("Crestron.SimplSharp.Cryptography.SHA1Managed"));
            Assert.IsType<TripleDESCryptoServiceProvider>(SymmetricAlgorithm.Create("Crestron.SimplSharp.Cryptography.TripleDESCryptoServiceProvider"));
            // Only full names work: "none" and the short name "SHA1" both give null rather than
            // throwing.
            Assert.Null(MD5.Create("none"));
            Assert.Null(HashAlgorithm.Create("SHA1"));
            // These names create an object of another kind, which the Create method's cast rejects
            // with InvalidCastException.
            Assert.Throws<InvalidCastException>(() => DES.Create("Crestron.SimplSharp.Cryptography.MD5"));
            Assert.Throws<InvalidCastException>(() => RSA.Create("Crestron.SimplSharp.Cryptography.DSA"));
        }

        [Fact]
        public void HmacVectors()
        {
            // A 20-byte key of 0x0b over "Hi There"; each HMAC size must give its expected digest,
            // and a null key throws.
            byte[] key = new byte[20];
            for (int i = 0; i < key.Length; i++)
            {
                key[i] = 0x0b;
            }
            byte[] data = Encoding.ASCII.GetBytes("Hi There");
            Assert.Equal("b617318655057264e28bc0b6fb378c8ef146be00", Hex(new HMACSHA1(key).ComputeHash(data)));
            Assert.Equal("b0344c61d8db38535ca8afceaf0bf12b881dc200c9833da726e9376c2e32cff7", Hex(new HMACSHA256(key).ComputeHash(data)));
            Assert.Equal("afd03944d84895626b0825f4ab46907f15f9dadbe4101ec682aa034c7cebc59cfaea9ea9076ede7f4af152e8b2fa9cb6", Hex(new HMACSHA384(key).ComputeHash(data)));
            Assert.Equal("87aa7cdea5ef619d4ff0b4241a1d6cb02379f4e2ce4ec2787ad0b30545e17cdedaa833b7d6b8a702038b274eaea3f4e4be9d914eeb61f1702e696c203a126854", Hex(new HMACSHA512(key).ComputeHash(data)));
            Assert.Throws<ArgumentNullException>(() => new HMACSHA1(null));
            Assert.Throws<ArgumentNullException>(() => new HMACSHA256(null));
        }

        [Fact]
        public void HmacSha1HashesAKeyLongerThanTheBlockAndRepeats()
        {
            // 80 bytes exceed the 64-byte HMAC block, so the key is hashed first. Computing twice
            // with one object checks that each ComputeHash starts again from a fresh inner hash.
            byte[] key = new byte[80];
            for (int i = 0; i < key.Length; i++)
            {
                key[i] = 0xaa;
            }
            HMACSHA1 hmac = new HMACSHA1(key);
            byte[] data = Encoding.ASCII.GetBytes("Test Using Larger Than Block-Size Key - Hash Key First");
            Assert.Equal("aa4ae5e15272d00e95705637ce8a3b55ed402112", Hex(hmac.ComputeHash(data)));
            Assert.Equal("aa4ae5e15272d00e95705637ce8a3b55ed402112", Hex(hmac.ComputeHash(data)));
        }

        /// <summary>
        /// Kept out of line so the HMAC object is unreachable once this returns, letting the test's
        /// collection and finalizers run for it before the key is compared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void HashAndDrop(byte[] key)
        {
            new HMACSHA1(key).ComputeHash(key);
        }

        [Fact]
        public void HmacSha1LeavesTheCallersKeyAsGiven()
        {
            byte[] key = Bytes("0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b");
            HashAndDrop(key);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The caller's key must still hold its original bytes.
            Assert.Equal(Bytes("0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b0b"), key);
        }

        [Fact]
        public void Pbkdf2Values()
        {
            byte[] password = Encoding.ASCII.GetBytes("password");
            byte[] salt = Encoding.ASCII.GetBytes("saltsalt");
            Assert.Equal("13842647d7c599111ac5aafba054cb9825da004e", Hex(new PBKDF2SHA256(password, salt).GetBytes(20)));
            Assert.Equal("9ce1af10327f77c5b9bc4d40b7247dd5c20b89d3", Hex(new PBKDF2SHA384(password, salt).GetBytes(20)));
            // A Salt and IterationCount set after construction replace the constructor's values
            // for GetBytes.
            PBKDF2SHA512 pbkdf2 = new PBKDF2SHA512(password, new byte[8], 5);
            pbkdf2.Salt = salt;
            pbkdf2.IterationCount = 2;
            Assert.Equal("2d1059f379348cbabab4ba06d4d4e0238d169da9", Hex(pbkdf2.GetBytes(20)));
        }

        [Fact]
        public void Pbkdf2Rules()
        {
            byte[] password = Encoding.ASCII.GetBytes("password");
            // Salts shorter than 8 bytes are rejected, both in the constructor and through the
            // Salt setter; a null password or salt and 0 iterations throw too.
            Assert.Throws<ArgumentException>(() => new PBKDF2SHA256(password, new byte[7]));
            Assert.Throws<ArgumentNullException>(() => new PBKDF2SHA256(password, null));
            Assert.Throws<ArgumentNullException>(() => new PBKDF2SHA256(null, new byte[8]));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PBKDF2SHA256(password, new byte[8], 0));
            PBKDF2SHA256 pbkdf2 = new PBKDF2SHA256(password, new byte[8]);
            // Without an iteration count, the default is 1000.
            Assert.Equal(1000, pbkdf2.IterationCount);
            Assert.Throws<ArgumentException>(() => pbkdf2.Salt = new byte[3]);
            Assert.Throws<ArgumentOutOfRangeException>(() => pbkdf2.GetBytes(-1));
            // A count of 0 gives an empty array, while a negative count throws.
            Assert.Empty(pbkdf2.GetBytes(0));
        }

        [Fact]
        public void RandomNumbers()
        {
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            byte[] data = new byte[100000];
            // Over 100000 bytes GetNonZeroBytes must produce no zero, and GetBytes must not leave
            // 32 bytes all zero.
            rng.GetNonZeroBytes(data);
            Assert.DoesNotContain((byte)0, data);
            byte[] other = new byte[32];
            rng.GetBytes(other);
            Assert.NotEqual(new byte[32], other);
        }
    }
}
