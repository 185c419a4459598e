/*
 * Reads a text and an optional key from the command line and prints what the library's algorithms
 * make of them, each result as lowercase hex: two digests, two HMACs, a PBKDF2 key, a TripleDES
 * cipher text with its decryption, and an RSA signature with its check. The two CryptoStreams
 * share one TripleDES object, so the decryptor uses the encryptor's key and IV.
 */
using System;
using System.Text;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.Cryptography;

namespace Example
{
    /// <summary>
    /// Prints what the library computes for a text and a key: hashes, HMACs, a derived key, a
    /// TripleDES round trip through CryptoStream and an RSA signature.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no text, the program prints its usage to standard error and exits with 2.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Example.exe TEXT [KEY]");
                return 2;
            }
            byte[] text = Encoding.UTF8.GetBytes(args[0]);
            byte[] key = Encoding.UTF8.GetBytes(args.Length > 1 ? args[1] : "key");

            Console.WriteLine("SHA1          " + Hex(new SHA1CryptoServiceProvider().ComputeHash(text)));
            Console.WriteLine("MD5           " + Hex(new MD5CryptoServiceProvider().ComputeHash(text)));
            Console.WriteLine("HMACSHA1      " + Hex(new HMACSHA1(key).ComputeHash(text)));
            Console.WriteLine("HMACSHA256    " + Hex(new HMACSHA256(key).ComputeHash(text)));
            byte[] salt = Encoding.UTF8.GetBytes("Security");
            Console.WriteLine("PBKDF2SHA256  " + Hex(new PBKDF2SHA256(key, salt, 1000).GetBytes(32)) + " (salt \"Security\", 1000 iterations)");

            TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
            MemoryStream cipherText = new MemoryStream();
            CryptoStream encrypt = new CryptoStream(cipherText, tripleDes.CreateEncryptor(), CryptoStreamMode.Write);
            encrypt.Write(text, 0, text.Length);
            // Writes the last, padded block; the cipher text is read only after this call.
            encrypt.FlushFinalBlock();
            byte[] encrypted = cipherText.ToArray();
            Console.WriteLine("TripleDES     " + Hex(encrypted));
            CryptoStream decrypt = new CryptoStream(new MemoryStream(encrypted), tripleDes.CreateDecryptor(), CryptoStreamMode.Read);
            // The decrypted text is never longer than the cipher text, so this buffer holds all of
            // it.
            byte[] buffer = new byte[encrypted.Length];
            int length = 0;
            int read;
            // Read can return fewer bytes than asked for, so the loop fills from length onward
            // until Read returns 0.
            while ((read = decrypt.Read(buffer, length, buffer.Length - length)) > 0)
            {
                length += read;
            }
            Console.WriteLine("decrypted     " + Encoding.UTF8.GetString(buffer, 0, length));

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            byte[] signature = rsa.SignData(text, "SHA1");
            Console.WriteLine("RSA signature " + Hex(signature));
            Console.WriteLine("verified      " + rsa.VerifyData(text, "SHA1", signature));
            return 0;
        }

        /// <summary>
        /// For example, the bytes 0xAB, 0x01 give "ab01".
        /// </summary>
        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
