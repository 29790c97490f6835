using System;
using System.Security.Cryptography;
using System.Text;

namespace Crypt.Util
{
    /// <summary>
    /// Encrypts secrets (passwords, ID card number, telephone) before they go on the wire:
    /// DES in CBC mode with PKCS7 padding over the UTF-8 bytes, returned as Base64. The trading
    /// server decrypts with the same key and IV.
    /// </summary>
    public static class DESCrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("Zv7c!k2Q");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("q8Lr#5Tw");

        /// <summary>
        /// Null or "" gives "".
        /// </summary>
        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform encryptor = des.CreateEncryptor(Key, IV))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(plainText);
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    return Convert.ToBase64String(cipher);
                }
            }
        }
    }
}
