using System;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 系统状态查询服务
    /// </summary>
    public class SysStatusQueryService
    {
        /// <summary>
        /// 系统状态查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the SysStatusQueryResultVO (a refused one carries its
        /// RetCode and error text), or null when no reply came</param>
        public void QuerySysStatusByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("异步查询系统状态出错，参数callback值为空");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySysStatusState), state);
        }

        private void QuerySysStatusState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SysStatusQueryResultVO resultVO = QuerySysStatus();
                state.CallBack(resultVO);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private SysStatusQueryResultVO QuerySysStatus()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("系统状态查询出错，用户信息为空");
                return null;
            }
            SysStatusQueryRequestVO reqVO = new SysStatusQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            SysStatusQueryResponseVO repVO = (SysStatusQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("系统状态查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("系统状态查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
            }
            return repVO.Result;
        }
    }
}
