/*
 * Turns any object into JSON, encrypts it with AES under a Base64 key read once from an
 * environment variable, and returns the random IV followed by the ciphertext as one Base64 string.
 * DecryptCredentials reverses each step and deserializes the JSON into the requested type. The two
 * methods work together only because both use the same key and the same IV-first layout. Any
 * failure inside either method surfaces as an InvalidOperationException wrapping the cause.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class AESEncryptionHelper
    {
        private static readonly string _encryptionKey;

        /// <summary>
        /// If the variable is missing or empty, the type initializer throws, so every later use of
        /// the class fails with a TypeInitializationException instead of encrypting without a key.
        /// </summary>
        static AESEncryptionHelper()
        {
            // The key is not kept in the source: it comes from the till's environment.
            _encryptionKey = Environment.GetEnvironmentVariable("ZENBENIA_ENCRYPTION_KEY");

            if (string.IsNullOrEmpty(_encryptionKey))
            {
                throw new InvalidOperationException("EncryptionKey not found in configuration");
            }
        }

        public static string EncryptCredentials(object credentials)
        {
            try
            {
                string jsonCredentials = JsonConvert.SerializeObject(credentials);
                byte[] credentialsBytes = Encoding.UTF8.GetBytes(jsonCredentials);

                using (Aes aes = Aes.Create())
                {
                    // The key is decoded on every call; it must decode to 16, 24 or 32 bytes or
                    // the Aes key setter throws.
                    aes.Key = Convert.FromBase64String(_encryptionKey);
                    // A fresh IV per call means the same credentials encrypt to a different string
                    // each time.
                    aes.GenerateIV();

                    using (var encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                    using (var msEncrypt = new MemoryStream())
                    {
                        // Write the IV first
                        msEncrypt.Write(aes.IV, 0, aes.IV.Length);

                        // The CryptoStream must be disposed before ToArray so that its final
                        // padded block is written into the memory stream.
                        using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(jsonCredentials);
                        }

                        // Return the encrypted data as a Base64 string
                        return Convert.ToBase64String(msEncrypt.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to encrypt credentials", ex);
            }
        }

        public static T DecryptCredentials<T>(this string encryptedCredentials)
        {
            try
            {
                byte[] encryptedBytes = Convert.FromBase64String(encryptedCredentials);

                using (Aes aes = Aes.Create())
                {
                    aes.Key = Convert.FromBase64String(_encryptionKey);

                    // Extract the IV (first 16 bytes for AES)
                    byte[] iv = new byte[aes.BlockSize / 8];
                    // For AES the block size is 128 bits, so the first 16 bytes are the IV; input
                    // shorter than that makes this length negative and the allocation throws.
                    byte[] cipherText = new byte[encryptedBytes.Length - iv.Length];

                    Array.Copy(encryptedBytes, 0, iv, 0, iv.Length);
                    Array.Copy(encryptedBytes, iv.Length, cipherText, 0, cipherText.Length);

                    aes.IV = iv;

                    using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                    using (var msDecrypt = new MemoryStream(cipherText))
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (var srDecrypt = new StreamReader(csDecrypt))
                    {
                        string decryptedJson = srDecrypt.ReadToEnd();
                        return JsonConvert.DeserializeObject<T>(decryptedJson);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to decrypt credentials", ex);
            }
        }
    }
}
