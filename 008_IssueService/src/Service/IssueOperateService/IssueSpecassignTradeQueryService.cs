/*
 * Fetches the current user's specassign trade records from the server over the "IssuePurchase"
 * channel, either blocking the caller or on a thread-pool thread. Both public entry points lead
 * into QueryIssueSpecassignTradeInfo. That method reads the logged-in user from CommonMemoryData,
 * sends a request carrying the user ID and session ID, and unwraps the result list. Each failure
 * path ends in null: a missing user, a null reply, a negative return code, or an exception caught
 * by a wrapper. The async path hands that same result to the caller's WaitCallback instead of
 * returning it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;


using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilLog;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 查询定向配售成交服务类：
    /// </summary>
    public class IssueSpecassignTradeQueryService
    {
        /// <summary>
        /// 同步查询定向配售成交
        /// </summary>
        /// <returns></returns>
        public List<IssueSpecassignTradeQueryResultCollectionVO> QueryIssueSpecassignTradeBySync()
        {
            // Any exception from the query is logged by its message only and mapped to null, such
            // as a failed reply cast or a null UserLogoedInfo. Callers therefore cannot tell an
            // exception from a server error by the return value.
            try
            {
                return this.QueryIssueSpecassignTradeInfo();
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询定向配售成交出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询定向配售成交
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssueSpecassignTradeByAsync(WaitCallback callback)
        {
            //Object callback为WaitCallback类型
            WaitCallback _callback = new WaitCallback(QueryIssueSpecassignTradeInfoState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, callback);
        }

        /// <summary>
        /// Thread-pool worker for the async query. Its state object is the caller's WaitCallback,
        /// passed straight through by QueryIssueSpecassignTradeByAsync.
        /// </summary>
        private void QueryIssueSpecassignTradeInfoState(object o)
        {
            // The outer try also covers the cast and the callback itself. An exception thrown by
            // the caller's code is logged here instead of escaping the pool thread, where an
            // unhandled exception would end the process.
            try
            {
                WaitCallback callBack = (WaitCallback)o;
                List<IssueSpecassignTradeQueryResultCollectionVO> resultSetVO;
                // The inner try makes sure the callback still runs, with null, when the query
                // throws.
                try
                {
                    resultSetVO = this.QueryIssueSpecassignTradeInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    resultSetVO = null;
                }
                callBack(resultSetVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// Builds, sends and unwraps one query. It returns the result collection only when the
        /// reply is non-null and its RetCode is zero or above.
        /// </summary>
        private List<IssueSpecassignTradeQueryResultCollectionVO> QueryIssueSpecassignTradeInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售成交查询出错，用户信息为空");
                return null;
            }

            IssueSpecassignTradeQueryRequestVO issueRequestVO = new IssueSpecassignTradeQueryRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            // No query condition is sent beyond the user and session. SessionID goes out in its
            // string form.
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The reply object is cast to the trade-query response type. A reply of another type
            // throws InvalidCastException, which both wrappers catch.
            IssueSpecassignTradeQueryResponseVO issueResponseVO = (IssueSpecassignTradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(issueRequestVO);

            List<IssueSpecassignTradeQueryResultCollectionVO> returnResultSet = null;

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售成交查询出错，返回包为空");
            }
            else
            {
                // Only negative codes count as failure. RetCode 0 or 1 falls to the else branch
                // and the list is returned.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    // Records the failing Result under the same channel key the request was sent
                    // on, so the two keys must stay in step.
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售成交查询出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    returnResultSet = issueResponseVO.ResultList.ResultCollection;
                }
            }

            return returnResultSet;
        }
    }
}
