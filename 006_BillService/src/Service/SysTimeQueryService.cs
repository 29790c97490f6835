/*
 * Asks the server for its current time on behalf of the logged-in user and returns the response
 * object, either directly or through a callback on a thread-pool thread. Unlike the bill services
 * above, it does not throw on a null callback or a missing user; those cases are logged and yield
 * null or no delivery. Both paths share QuerySysTimeInfo, whose checks decide whether the caller
 * gets null, an error response or a valid one.
 */
using System;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon.VO.CommonVO;
using System.Threading;

namespace BillService.Service
{
    /// <summary>
    /// 系统时间查询服务
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// 同步查询系统时间
        /// </summary>
        /// <returns>系统时间</returns>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            try
            {
                SysTimeQueryResponseVO sysTimeResponseVO = this.QuerySysTimeInfo();
                return sysTimeResponseVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("同步查询系统时间出错:{0}",ex.Message.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 异步查询系统时间
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            // A null callback is only logged and the item is still queued. QuerySysTimeInfoState's
            // Invoke on it then raises an exception that its outer catch logs, so no result is
            // delivered.
            if (callback == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("异步查询系统时间出错，参数callback值为空");
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 查询系统时间信息状态
        /// </summary>
        /// <param name="o">查询状态</param>
        private void QuerySysTimeInfoState(object o)
        {
           
            // There is no null check on o. A null state still runs the query, then fails at
            // state.CallBack, and the outer catch logs it.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SysTimeQueryResponseVO sysTimeResponseVO;
                try
                {
                    sysTimeResponseVO = this.QuerySysTimeInfo();
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    sysTimeResponseVO = null;
                }
                // The callback receives null when there is no user, when the query threw, or when
                // the response itself was null.
                state.CallBack.Invoke(sysTimeResponseVO);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询系统时间信息
        /// </summary>
        /// <returns></returns>
        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("系统时间查询出错，用户信息为空");
                return null;
            }

            SysTimeQueryRequestVO requestVO = new SysTimeQueryRequestVO();
            requestVO.UserID = userVO.UserID;
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID;

            SysTimeQueryResponseVO sysTimeResponseVO = (SysTimeQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);

            // Result is checked for null here too. Such a response is still returned as it is, so
            // the caller may get a response with no Result.
            if (sysTimeResponseVO == null || sysTimeResponseVO.Result == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("系统时间查询出错，返回包为空");
                return sysTimeResponseVO;
            }
            else if (sysTimeResponseVO.Result.RetCode < 0)
            {
                // Logs the server's own RetMessage without a SysErrorCode lookup and still returns
                // the response, so callers have to check RetCode.
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询系统时间出错:{0}", sysTimeResponseVO.Result.RetMessage));
            }

            return sysTimeResponseVO;

        }
    }
}
