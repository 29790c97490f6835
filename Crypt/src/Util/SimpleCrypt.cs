using System;
using System.Text;

namespace Crypt.Util
{
    /// <summary>
    /// Light obfuscation of the local cache files: the UTF-8 bytes are XORed with a fixed key
    /// and written as Base64. Not meant to resist an attacker; DecryptionStr(EncryptionStr(s)) == s.
    /// </summary>
    public static class SimpleCrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("Zenvovel.Cache");

        /// <summary>
        /// Null or "" gives "".
        /// </summary>
        public static string EncryptionStr(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }
            return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(plainText)));
        }

        /// <summary>
        /// Null or "" gives ""; text that is not Base64 throws FormatException.
        /// </summary>
        public static string DecryptionStr(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(cipherText)));
        }

        private static byte[] Xor(byte[] data)
        {
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ Key[i % Key.Length]);
            }
            return result;
        }
    }
}
