/*
 * Logs on in two requests: getnum returns a number, which commonData.Encrypt turns into the logon
 * request's EncryptCode. A missing response or a negative RetCode returns false with a message.
 * Success stores a UserInfoVO under the user ID in CommonMemoryData and marks it as the current,
 * logged-on user.
 */
using System;
using CommunicateInterface.Zenvovel.Interface;
using SYSCommon.VO.CommonVO;
using SYSCommon.VO.ProtocolVO.CommonRequestVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using SYSCommon.VO.ProtocolVO.CommonResultVO;

namespace SYSCommon.Library
{
    /// <summary>
    /// 登录：程序启动时取校验随机数(getnum)，再发送登录请求(logon)；成功后把用户与会话放入CommonMemoryData
    /// </summary>
    public static class LogonHandle
    {
        /// <summary>
        /// 登录交易服务器
        /// </summary>
        /// <param name="comm">与交易服务器的通讯对象</param>
        /// <param name="userId">交易商账号</param>
        /// <param name="password">登录密码（明文，请求中为DES密文）</param>
        /// <param name="message">失败原因；成功时为空</param>
        /// <returns>登录成功为true</returns>
        public static bool Logon(ICommunicate comm, string userId, string password, out string message)
        {
            CommonMemoryData commonData = CommonMemoryData.GetInstance();
            // A NumberEncrypt is installed only when none is set, so an encryptor assigned earlier
            // is kept.
            if (commonData.Encrypt == null)
            {
                commonData.Encrypt = new NumberEncrypt();
            }

            GetNumRequestVO numRequest = new GetNumRequestVO();
            numRequest.UserID = userId;
            // The cast throws InvalidCastException if the reply is some other response type.
            GetNumResponseVO numResponse = (GetNumResponseVO)comm.GetRepsonseVOByRequestVO(numRequest);
            if (numResponse == null || numResponse.Result == null)
            {
                message = "连接交易服务器失败";
                return false;
            }

            LogonRequestVO request = new LogonRequestVO();
            request.UserID = userId;
            request.Password = password;
            request.RandomKey = new Random().Next().ToString();
            // EncryptCode depends on the number from this login's getnum reply, so the two
            // requests must run in this order.
            request.EncryptCode = commonData.Encrypt.Encrpt(numResponse.Result.Number);
            LogonResponseVO response = (LogonResponseVO)comm.GetRepsonseVOByRequestVO(request);
            if (response == null || response.Result == null)
            {
                message = "连接交易服务器失败";
                return false;
            }

            LogonRepResultVO result = response.Result;
            // Only negative codes count as failures; zero and positive codes go on to a successful
            // logon.
            if (result.RetCode < 0)
            {
                // The server's text is shown; a reply that carries only a code is looked up in ErrorCode.xml.
                message = string.IsNullOrEmpty(result.RetMessage) ? SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString()) : result.RetMessage;
                return false;
            }

            UserInfoVO userInfo = new UserInfoVO();
            userInfo.UserID = userId;
            userInfo.IdentityType = result.IdentityType;
            userInfo.UserLogoedInfo.SessionID = result.SessionID;
            userInfo.UserLogoedInfo.ModuleID = result.ModuleID;
            userInfo.UserLogoedInfo.FromLogonType = result.FromLogonType;
            userInfo.UserLogoedInfo.LastTime = result.LastTime;
            userInfo.UserLogoedInfo.LastIP = result.LastIP;
            userInfo.UserLogoedInfo.ChgPWD = result.ChgPWD;
            userInfo.UserLogoedInfo.ChgFundPWD = result.ChgFundPWD;
            // The indexer replaces any earlier entry for the same user ID.
            commonData.HtUserInfo[userId] = userInfo;
            commonData.CurUserID = userId;
            // These fields are set only on success; a failed attempt leaves their earlier values
            // in CommonMemoryData unchanged.
            commonData.IsLogonSucess = true;
            message = string.Empty;
            return true;
        }
    }
}
