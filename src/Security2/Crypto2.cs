using System;
using System.Security.Cryptography;
using System.Text;

namespace Security2
{
    /// <summary>
    /// Encrypts the stored secrets. AES with a 256-bit key made from the SHA-256 hash of the key
    /// text the caller passes; a random IV is put in front of the cipher text, and the whole is
    /// written as Base64. Encode/Decode and AESEncrypt/AESDecrypt are the same cipher under the
    /// names their callers use.
    /// </summary>
    public static class Crypto2
    {
        public static string Encrypt(string plain, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = DeriveKey(key);
                aes.GenerateIV();
                byte[] data = Encoding.UTF8.GetBytes(plain);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return Convert.ToBase64String(result);
                }
            }
        }

        /// <summary>
        /// The empty string (an empty column) decrypts to the empty string.
        /// </summary>
        public static string Decrypt(string cipher, string key)
        {
            if (cipher == "")
            {
                return "";
            }
            byte[] data = Convert.FromBase64String(cipher);
            using (Aes aes = Aes.Create())
            {
                aes.Key = DeriveKey(key);
                byte[] iv = new byte[aes.BlockSize / 8];
                Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        public static string Encode(string plain, string key)
        {
            return Encrypt(plain, key);
        }

        public static string Decode(string cipher, string key)
        {
            return Decrypt(cipher, key);
        }

        public static string AESEncrypt(string plain, string key)
        {
            return Encrypt(plain, key);
        }

        public static string AESDecrypt(string cipher, string key)
        {
            return Decrypt(cipher, key);
        }

        private static byte[] DeriveKey(string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
        }
    }
}
