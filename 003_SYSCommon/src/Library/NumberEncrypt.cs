/*
 * Encrypts a number by passing its decimal text to DESCrypt.Encrypt and returning that ciphertext
 * string.
 */
using Crypt.Util;
using SYSCommon.Interface;

namespace SYSCommon.Library
{
    /// <summary>
    /// 校验码 = 服务器给出的随机数的DES密文（与密码同一密钥），服务器用同样的方法核对
    /// </summary>
    public class NumberEncrypt : IEncrypt
    {
        public string Encrpt(int number)
        {
            return DESCrypt.Encrypt(number.ToString());
        }
    }
}
