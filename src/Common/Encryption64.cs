using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TelreRo.Common
{
    /// <summary>
    /// Symmetric encryption of short texts, such as passwords, to and from Base64.
    /// AES (256-bit key, CBC, PKCS7 padding) with the key and the IV both derived from the key
    /// string, so the same text and key always give the same Base64 text. Stored password hashes
    /// are compared by equality, which depends on that.
    /// </summary>
    public static class Encryption64
    {
        /// <summary>
        /// Encrypts the text with the key and returns it as Base64. A null text counts as empty.
        /// </summary>
        public static string Encrypt(string plainText, string key)
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText == null ? String.Empty : plainText);
            using (Aes aes = createAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                return Convert.ToBase64String(cipherBytes);
            }
        }

        /// <summary>
        /// Decrypts Base64 text made by Encrypt with the same key.
        /// </summary>
        public static string Decrypt(string cipherText, string key)
        {
            if (cipherText == null)
            {
                throw new ArgumentNullException("cipherText");
            }
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Aes aes = createAes(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
                return Encoding.UTF8.GetString(plainBytes);
            }
        }

        private static Aes createAes(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(keyBytes);
            }
            using (MD5 md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(keyBytes);
            }
            return aes;
        }
    }
}
