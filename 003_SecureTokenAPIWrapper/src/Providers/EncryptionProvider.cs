/*
 * Encrypts and decrypts strings with AES, using the 16 bytes of the Key Guid as the key and the
 * 16-byte bytes field as the IV, so both directions must share both values. Encrypt writes UTF-8
 * text through a CryptoStream into memory and returns Base64; Decrypt reverses those steps. Null
 * or empty input is returned without being encrypted or decrypted.
 */
using SecureTokenAPIWrapper.Interfaces;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace SecureTokenAPIWrapper.Providers
{
    public class EncryptionProvider : IEncryptionProvider
    {
        protected byte[] bytes = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        protected const string Key = "00000000-0000-0000-0000-000000000000";

        public EncryptionProvider() { }
        /// <summary>
        /// Copies raw UTF-16 code units at two bytes per char, so "ab" yields four bytes; the local
        /// array hides the IV field of the same name.
        /// </summary>
        protected byte[] GetBytes(string str)
        {
            var bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Reverse of GetBytes; it expects an even byte count, because an odd count exceeds the
        /// char buffer and makes BlockCopy throw.
        /// </summary>
        protected string GetString(byte[] bytes)
        {
            var chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        public string Encrypt(string text)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(text))
            {
                AesCryptoServiceProvider cryptoProvider = new AesCryptoServiceProvider();
                Guid guid = new Guid(Key);
                // Guid.ToByteArray gives 16 bytes, so this is AES-128 with the provider's default
                // CBC mode and PKCS7 padding.
                ICryptoTransform encryptor = cryptoProvider.CreateEncryptor(guid.ToByteArray(), bytes);
                MemoryStream ms = new MemoryStream();

                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter sw = new StreamWriter(cs))
                        sw.Write(text);
                }

                // The result is read only after both using blocks end, because disposing the
                // writer flushes the final padded block; for example, the five-byte "hello"
                // becomes 16 bytes, which is 24 Base64 characters.
                result = Convert.ToBase64String(ms.ToArray());
            }

            return result;
        }

        public string Decrypt(string text)
        {
            var result = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    AesCryptoServiceProvider cryptoProvider = new AesCryptoServiceProvider();
                    Guid guid = new Guid(Key);
                    ICryptoTransform decryptor = cryptoProvider.CreateDecryptor(guid.ToByteArray(), bytes);
                    // Invalid Base64, or ciphertext with the wrong padding, throws here or during
                    // the read, and the exception propagates to the caller.
                    byte[] cipher = Convert.FromBase64String(text);
                    using (var ms = new MemoryStream(cipher))
                    {
                        using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                            using (StreamReader sr = new StreamReader(cs))
                                text = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }

            // Holds the plaintext, or the input unchanged when it was null or empty.
            return text;
        }
    }
}
