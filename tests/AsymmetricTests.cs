/*
 * Tests the RSA and DSA providers and the objects built on them: signing and checking with a key
 * that holds only the public part, RSA encryption, key export and import, signature formatters and
 * deformatters, RSA key exchange, key container details and SignatureDescription. Each test makes
 * its own keys and signs or encrypts with the full key. A second provider, given only the exported
 * public parameters, then checks the result. Finally one byte is corrupted to see the check fail.
 */
using System.Text;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.Cryptography;
using Xunit;

namespace Security.Tests
{
    public class AsymmetricTests
    {
        private static readonly byte[] Data = Encoding.ASCII.GetBytes("abc");

        /// <summary>
        /// RSA's SignHash and VerifyHash get this object identifier as the hash name, where the DSA
        /// test passes "SHA1".
        /// </summary>
        private const string Sha1Oid = "1.3.14.3.2.26";

        private static byte[] Sha1(byte[] data)
        {
            return new SHA1CryptoServiceProvider().ComputeHash(data);
        }

        [Fact]
        public void RsaSignAndVerifyWithImportedPublicKey()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            RSACryptoServiceProvider verifier = new RSACryptoServiceProvider();
            // Exporting without private parameters leaves D null, and importing that makes the
            // verifier public-only.
            RSAParameters publicParameters = rsa.ExportParameters(false);
            Assert.Null(publicParameters.D);
            verifier.ImportParameters(publicParameters);
            Assert.True(verifier.PublicOnly);

            byte[] signature = rsa.SignData(Data, "SHA1");
            Assert.True(verifier.VerifyData(Data, "SHA1", signature));
            // These RSA signatures are deterministic, so signing the same bytes read from a stream
            // must give the identical signature.
            Assert.Equal(signature, rsa.SignData(new MemoryStream(Data), "SHA1"));
            Assert.True(verifier.VerifyHash(Sha1(Data), Sha1Oid, rsa.SignHash(Sha1(Data), Sha1Oid)));
            // Flipping the lowest bit of the first byte must make verification fail.
            signature[0] ^= 1;
            Assert.False(verifier.VerifyData(Data, "SHA1", signature));
            // A public-only provider cannot sign.
            Assert.Throws<CryptographicException>(() => verifier.SignHash(Sha1(Data), Sha1Oid));

            // Encrypts with the public-only verifier and decrypts with the full key; the flag must
            // match on both sides of each round trip.
            Assert.Equal(Data, rsa.Decrypt(verifier.Encrypt(Data, false), false));
            Assert.Equal(Data, rsa.Decrypt(verifier.Encrypt(Data, true), true));
            // The verifier holds a 1024-bit key, a 128-byte modulus, so 200 bytes cannot be
            // encrypted in one call.
            Assert.Throws<CryptographicException>(() => verifier.Encrypt(new byte[200], false));

            RSACryptoServiceProvider imported = new RSACryptoServiceProvider();
            // A CSP blob exported with private parameters carries the whole key, so the imported
            // provider can sign and the original can verify.
            imported.ImportCspBlob(rsa.ExportCspBlob(true));
            Assert.False(imported.PublicOnly);
            Assert.True(rsa.VerifyData(Data, "SHA1", imported.SignData(Data, "SHA1")));
            // Importing an all-empty parameter set must fail.
            Assert.Throws<CryptographicException>(() => imported.ImportParameters(new RSAParameters()));
        }

        [Fact]
        public void RsaReportsItsKeyContainer()
        {
            CspParameters parameters = new CspParameters(1, null, "SecurityTestsRsa");
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(parameters);
            // Asks that the generated key not be kept in the named container; the test checks only
            // the reported name.
            rsa.PersistKeyInCsp = false;
            Assert.Equal("SecurityTestsRsa", rsa.CspKeyContainerInfo.KeyContainerName);
        }

        [Fact]
        public void DsaSignAndVerifyWithImportedPublicKey()
        {
            DSACryptoServiceProvider dsa = new DSACryptoServiceProvider();
            DSACryptoServiceProvider verifier = new DSACryptoServiceProvider();
            DSAParameters publicParameters = dsa.ExportParameters(false);
            Assert.Null(publicParameters.X);
            verifier.ImportParameters(publicParameters);
            Assert.True(verifier.PublicOnly);

            // DSA signatures are randomized, so these tests only verify them and never compare two
            // signatures for equality.
            Assert.True(verifier.VerifyData(Data, dsa.SignData(Data)));
            Assert.True(verifier.VerifyData(Data, dsa.SignData(new MemoryStream(Data))));
            // DSA's SignHash and VerifyHash take the hash name "SHA1", not the object identifier
            // the RSA test uses.
            Assert.True(verifier.VerifyHash(Sha1(Data), "SHA1", dsa.SignHash(Sha1(Data), "SHA1")));
            // CreateSignature and VerifySignature take the 20-byte SHA-1 hash directly, with no
            // hash name.
            byte[] signature = dsa.CreateSignature(Sha1(Data));
            Assert.True(verifier.VerifySignature(Sha1(Data), signature));
            signature[0] ^= 1;
            Assert.False(verifier.VerifySignature(Sha1(Data), signature));
            Assert.Throws<CryptographicException>(() => verifier.SignHash(Sha1(Data), "SHA1"));

            DSACryptoServiceProvider imported = new DSACryptoServiceProvider();
            imported.ImportCspBlob(dsa.ExportCspBlob(true));
            Assert.True(dsa.VerifyData(Data, imported.SignData(Data)));
        }

        [Fact]
        public void FormattersSignAndVerify()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(rsa);
            rsaFormatter.SetHashAlgorithm("SHA1");
            RSAPKCS1SignatureDeformatter rsaDeformatter = new RSAPKCS1SignatureDeformatter();
            rsaDeformatter.SetKey(rsa);
            rsaDeformatter.SetHashAlgorithm("SHA1");
            SHA1 hash = new SHA1Managed();
            // A formatter given the hash object reads the value from its last ComputeHash, so this
            // call must come before CreateSignature and before every check that passes hash.
            hash.ComputeHash(Data);
            byte[] signature = rsaFormatter.CreateSignature(hash);
            Assert.True(rsaDeformatter.VerifySignature(Sha1(Data), signature));
            // The hash object and the raw hash bytes are interchangeable on both sides: a
            // signature made one way verifies the other way.
            Assert.True(rsaDeformatter.VerifySignature(hash, rsaFormatter.CreateSignature(Sha1(Data))));
            signature[1] ^= 1;
            Assert.False(rsaDeformatter.VerifySignature(hash, signature));

            DSACryptoServiceProvider dsa = new DSACryptoServiceProvider();
            DSASignatureFormatter dsaFormatter = new DSASignatureFormatter();
            dsaFormatter.SetKey(dsa);
            DSASignatureDeformatter dsaDeformatter = new DSASignatureDeformatter(dsa);
            signature = dsaFormatter.CreateSignature(hash);
            Assert.True(dsaDeformatter.VerifySignature(Sha1(Data), signature));
            signature[1] ^= 1;
            Assert.False(dsaDeformatter.VerifySignature(hash, signature));

            // A formatter or deformatter with no key set throws
            // CryptographicUnexpectedOperationException instead of signing or verifying.
            Assert.Throws<CryptographicUnexpectedOperationException>(() => new RSAPKCS1SignatureFormatter().CreateSignature(Sha1(Data)));
            Assert.Throws<CryptographicUnexpectedOperationException>(() => new RSAPKCS1SignatureDeformatter().VerifySignature(Sha1(Data), signature));
            Assert.Throws<CryptographicUnexpectedOperationException>(() => new DSASignatureFormatter().CreateSignature(Sha1(Data)));
            Assert.Throws<CryptographicUnexpectedOperationException>(() => new DSASignatureDeformatter().VerifySignature(Sha1(Data), signature));
        }

        [Fact]
        public void KeyExchange()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            // The formatter encrypts the 16-byte key with the RSA key, using the random source set
            // on it, and a deformatter given the same provider recovers the key.
            RSAPKCS1KeyExchangeFormatter formatter = new RSAPKCS1KeyExchangeFormatter(rsa);
            formatter.Rng = new RNGCryptoServiceProvider();
            byte[] key = HashTests.Bytes("00112233445566778899aabbccddeeff");
            byte[] exchange = formatter.CreateKeyExchange(key);
            RSAPKCS1KeyExchangeDeformatter deformatter = new RSAPKCS1KeyExchangeDeformatter();
            deformatter.SetKey(rsa);
            Assert.Equal(key, deformatter.DecryptKeyExchange(exchange));
            // A deformatter with no key cannot decrypt.
            Assert.Throws<CryptographicUnexpectedOperationException>(() => new RSAPKCS1KeyExchangeDeformatter().DecryptKeyExchange(exchange));
        }

        [Fact]
        public void KeyContainerInfoReportsTheParameters()
        {
            CspParameters parameters = new CspParameters(1);
            parameters.KeyContainerName = "SecurityTests";
            // KeyNumber 2 is the platform's Signature value, so the info reports
            // KeyNumber.Signature; provider type 1 comes from the constructor.
            parameters.KeyNumber = 2;
            CspKeyContainerInfo info = new CspKeyContainerInfo(parameters);
            Assert.Equal("SecurityTests", info.KeyContainerName);
            Assert.Equal(1, info.ProviderType);
            Assert.Equal(KeyNumber.Signature, info.KeyNumber);
        }

        [Fact]
        public void SignatureDescriptionSignsThroughItsNames()
        {
            SignatureDescription description = new SignatureDescription();
            // The three names are the platform's full type names, yet CreateDigest returns the
            // library's HashAlgorithm, and its digest matches SHA1CryptoServiceProvider's.
            description.DigestAlgorithm = "System.Security.Cryptography.SHA1CryptoServiceProvider";
            description.FormatterAlgorithm = "System.Security.Cryptography.RSAPKCS1SignatureFormatter";
            description.DeformatterAlgorithm = "System.Security.Cryptography.RSAPKCS1SignatureDeformatter";
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            HashAlgorithm digest = description.CreateDigest();
            Assert.Equal(Sha1(Data), digest.ComputeHash(Data));
            AsymmetricSignatureFormatter formatter = description.CreateFormatter(rsa);
            formatter.SetHashAlgorithm("SHA1");
            // The digest object still holds the hash from the ComputeHash above, which the
            // formatter signs.
            byte[] signature = formatter.CreateSignature(digest);
            AsymmetricSignatureDeformatter deformatter = description.CreateDeformatter(rsa);
            deformatter.SetHashAlgorithm("SHA1");
            Assert.True(deformatter.VerifySignature(digest, signature));
            signature[0] ^= 1;
            // The corrupted signature must also fail when checked against the raw hash bytes.
            Assert.False(deformatter.VerifySignature(Sha1(Data), signature));
        }
    }
}
