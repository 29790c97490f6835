/*
 * Queries the system status over the "SaleTrader" channel with the current user's ID and session,
 * either on the calling thread or on a thread-pool thread. Both paths share SystemStatusQuery,
 * which returns null when there is no user or no response, and otherwise returns the response,
 * with RetMessage filled in when RetCode is negative. The asynchronous path passes the caller's
 * WaitCallback itself as the pool state and always tries to call it, with null after a failed
 * query.
 */
using System;

using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;


using SYSCommon;
using SYSCommon.VO.CommonVO;
using System.Threading;

namespace SaleService.Service
{
    /// <summary>
    /// 系统状态查询服务类
    /// </summary>
    public class SystemStatusQueryService
    {

        /// <summary>
        /// 同步系统状态查询
        /// </summary>
        /// <returns>系统状态查询结果</returns>
        public SystemStatusQueryResponseVO SystemStatusQuerySync()
        {
            // There is no try here, so exceptions from the channel lookup or the request reach the
            // caller, unlike on the asynchronous path.
            return SystemStatusQuery();
        }

        /// <summary>
        /// 异步系统状态状态查询
        /// </summary>
        /// <param name="waitCallback">回调函数</param>
        public void SystemStatusQueryAsync(WaitCallback waitCallback)
        {
            // The callback is not checked for null before being queued.
            ThreadPool.QueueUserWorkItem(new WaitCallback(SystemStatusQueryCallback), waitCallback);
        }

        private void SystemStatusQueryCallback(Object o)
        {
            // The as cast yields null for a null or non-WaitCallback state. The Invoke below then
            // throws, and the second catch only logs it.
            WaitCallback waitCallback = o as WaitCallback;
            // Exceptions from the query or the callback are logged instead of escaping the pool
            // thread; a failed query is reported to the callback as null.
            SystemStatusQueryResponseVO systemStatusQueryRsp = null;
            try
            {
                // A query exception leaves systemStatusQueryRsp null, and that null is what the
                // callback receives.
                systemStatusQueryRsp = SystemStatusQuery();
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询系统状态失败：{0}", ex.ToString()));
            }
            try
            {
                waitCallback.Invoke(systemStatusQueryRsp);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询系统状态回调失败：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 系统状态查询
        /// </summary>
        /// <returns>SystemStatusQuery的值</returns>
        private SystemStatusQueryResponseVO SystemStatusQuery()
        {
            // Without a logged-in user in CommonMemoryData, no request is sent and null is
            // returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("查询系统状态失败，用户信息为空");
                return null;
            }

            SystemStatusQueryRequestVO systemStatusQueryReq = new SystemStatusQueryRequestVO();
            systemStatusQueryReq.UserID = userInfo.UserID;
            // The session number is assigned as it is, without a string conversion.
            systemStatusQueryReq.SessionID=userInfo.UserLogoedInfo.SessionID;
            SystemStatusQueryResponseVO systemStatusQueryRsp = (SystemStatusQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(systemStatusQueryReq);

            //<--检测返回包是否正确
            if (null == systemStatusQueryRsp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("查询系统状态失败,返回包为空");
                return null;
            }

           
           
            // A negative RetCode is logged with the looked-up message text only, and the response
            // is still returned so the caller can read the code.
            if (systemStatusQueryRsp.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader",systemStatusQueryRsp.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询系统状态失败：{0}", systemStatusQueryRsp.Result.RetMessage.ToString()));  //记录系统处理的错误消息日志
                
            }
            //--> 

            return systemStatusQueryRsp;
        }//end func
    }
}
