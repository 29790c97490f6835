/*
 * Asks the IssueTrader channel for the system status on behalf of the logged-in user, either on
 * the caller's thread or on a thread-pool thread that passes the reply to a callback. Both paths
 * use SystemStatusQuery, which returns null when there is no user or no reply and otherwise
 * returns the reply, whether it succeeded or failed.
 */
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueService.VO;
using SYSCommon.VO.CommonVO;
namespace IssueService.Service
{
    /// <summary>
    /// 系统状态查询
    /// </summary>
    public class SystemStatusQueryService
    {

        /// <summary>
        /// 系统状态同步查询
        /// </summary>
        /// <returns></returns>
        public IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SystemStatusQueryResponseVO SystemStatusQuerySync()
        {
            // Unlike the asynchronous path, this catches nothing, so an exception from the query
            // reaches the caller.
            return this.SystemStatusQuery();
        }
        /// <summary>
        /// 系统状态异步查询
        /// </summary>
        /// <param name="waitCallback"></param>
        public void SystemStatusQueryAsync(WaitCallback waitCallback)
        {
            // The callback is not checked for null here. The worker thread logs the failure
            // instead of throwing.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.SystemStatusQueryCallback), waitCallback);
        }

        /// <summary>
        /// 系统状态查询线程
        /// </summary>
        /// <param name="o"></param>
        private void SystemStatusQueryCallback(object o)
        {
            // An exception on this pool thread is caught and logged so it does not go unhandled;
            // a failed query is handed on as null.
            WaitCallback waitCall = o as WaitCallback;
            // Starting from null means the callback still runs, with null, when the query throws.
            object response = null;
            try
            {
                response = this.SystemStatusQuery();
            }
            catch (System.Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统状态失败：{0}", ex.Message));
            }
            // A separate try keeps a throwing callback from being logged as a failed query.
            try
            {
                waitCall(response);
            }
            catch (System.Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统状态回调出错：{0}", ex.Message));
            }
        }


        private IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SystemStatusQueryResponseVO SystemStatusQuery()
        {
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询系统状态失败，用户信息为空");
                return null;
            }
            SystemStatusQueryRequestVO repVO = new SystemStatusQueryRequestVO();
            repVO.UserID = userInfo.UserID;
            repVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // A reply of another type makes this cast throw, which only the asynchronous path
            // catches.
            SystemStatusQueryResponseVO reqVO 
                = (SystemStatusQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(repVO);
            if (reqVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询系统状态失败,返回包为空");
                return null;
            }
            // A negative RetCode is stored through SetRetMessage and logged, but the reply is
            // still returned, so callers must test RetCode themselves.
            if (reqVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", reqVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统状态失败：{0}", reqVO.Result.RetMessage.ToString()));
            }
            return reqVO;
        }
    }
}
