using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using SYSCommon;

namespace ReactService.Service
{
    /// <summary>
    /// 系统时间查询服务 (binary); each request carries the encrypted Number of the last reply.
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// 上次返回的Number, 0 when there is none (then no EncryptCode is sent)
        /// </summary>
        private long lastSystimeNumber;

        /// <summary>
        /// 系统时间查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the SysTimeQueryResponseVO, or null when no reply came</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            ServiceRequest.Start("异步查询系统时间出错，参数{0}值为空", callback, QuerySysTimeInfo);
        }

        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            SysTimeQueryResponseVO repVO = ServiceRequest.SendBinary<SysTimeQueryResponseVO>("系统时间查询", userInfo =>
            {
                SysTimeQueryRequestVO reqVO = new SysTimeQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                if (lastSystimeNumber != 0 && CommonMemoryData.GetInstance().Encrypt != null)
                {
                    reqVO.EncryptCode = CommonMemoryData.GetInstance().Encrypt.Encrpt((int)lastSystimeNumber).ToString();
                }
                return reqVO;
            });
            if (repVO != null && repVO.RetCode >= 0 && repVO.Result != null)
            {
                lastSystimeNumber = repVO.Result.Number;
            }
            return repVO;
        }
    }
}
