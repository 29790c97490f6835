/*
 * LogonHandle calls Encrpt with the number returned by its getnum request.
 */
namespace SYSCommon.Interface
{
    /// <summary>
    /// 校验码加密：把服务器上次返回的随机数加密成下次请求的校验码（EC）
    /// </summary>
    public interface IEncrypt
    {
        string Encrpt(int number);
    }
}
