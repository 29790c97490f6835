using System;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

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
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("异步查询系统时间出错，参数callback值为空");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySysTimeInfoState), state);
        }

        private void QuerySysTimeInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SysTimeQueryResponseVO repVO = QuerySysTimeInfo();
                state.CallBack(repVO);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("系统时间查询出错，用户信息为空");
                return null;
            }
            SysTimeQueryRequestVO reqVO = new SysTimeQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            if (lastSystimeNumber != 0 && CommonMemoryData.GetInstance().Encrypt != null)
            {
                reqVO.EncryptCode = CommonMemoryData.GetInstance().Encrypt.Encrpt((int)lastSystimeNumber).ToString();
            }
            SysTimeQueryResponseVO repVO = (SysTimeQueryResponseVO)ReactMemoryData.GetInstance().GetBinaryResponseVO(reqVO);
            if (repVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("系统时间查询出错，返回包为空");
                return null;
            }
            if (repVO.RetCode < 0)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("系统时间查询出错：{0}({1})", repVO.RetMessage, repVO.RetCode));
                return repVO;
            }
            if (repVO.Result != null)
            {
                lastSystimeNumber = repVO.Result.Number;
            }
            return repVO;
        }
    }
}
