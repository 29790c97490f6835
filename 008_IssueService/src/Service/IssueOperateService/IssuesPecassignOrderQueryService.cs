/*
 * Queries the current user's specassign orders over the "IssuePurchase" channel, either blocking
 * or through the thread pool. Both public methods reach QueryIssueSpecassignOrderInfo. That method
 * sends an IssuesPecassignOrderQueryRequestVO holding the user ID and session ID from
 * CommonMemoryData, then unwraps the result collection of the reply. Null is returned for a
 * missing user, a null reply, a negative return code, or an exception caught by a wrapper. In the
 * async form the same value reaches the caller's WaitCallback.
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
    /// 查询定向配售委托服务类
    /// </summary>
    public class IssuesPecassignOrderQueryService
    {
        /// <summary>
        /// 同步查询定向配售委托
        /// </summary>
        /// <returns></returns>
        public List<IssueSpecassignOrderQueryResultCollectionVO> QueryIssueSpecassignOrderBySync()
        {
            // A thrown exception is logged and mapped to null, so null alone does not say which
            // failure happened.
            try
            {
                return this.QueryIssueSpecassignOrderInfo();
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询定向配售委托出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询定向配售委托
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssueSpecassignOrderByAsync(WaitCallback callback)
        {
            //Object callback为WaitCallback类型
            WaitCallback _callback = new WaitCallback(QueryIssueSpecassignOrderInfoState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, callback);
        }

        /// <summary>
        /// Pool-thread worker. The state object is the caller's WaitCallback, queued as is by
        /// QueryIssueSpecassignOrderByAsync.
        /// </summary>
        private void QueryIssueSpecassignOrderInfoState(object o)
        {
            // The outer try also guards the cast and the callback. An exception from the caller's
            // code is logged here and does not go unhandled on the pool thread.
            try
            {
                WaitCallback callBack = (WaitCallback)o;
                List<IssueSpecassignOrderQueryResultCollectionVO> resultSetVO;
                // On an exception the callback still gets one call, with null.
                try
                {
                    resultSetVO = this.QueryIssueSpecassignOrderInfo();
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
        /// Gives back the result collection only when the reply exists and its RetCode is not
        /// negative.
        /// </summary>
        private List<IssueSpecassignOrderQueryResultCollectionVO> QueryIssueSpecassignOrderInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售委托查询出错，用户信息为空");
                return null;
            }

            // Only user and session are sent. The request type's name differs in spelling from the
            // response type cast below.
            IssuesPecassignOrderQueryRequestVO issueRequestVO = new IssuesPecassignOrderQueryRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The reply over "IssuePurchase" is cast to IssueSpecassignOrderQueryResponseVO. Any
            // other reply type throws InvalidCastException.
            IssueSpecassignOrderQueryResponseVO issueResponseVO = (IssueSpecassignOrderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(issueRequestVO);

            List<IssueSpecassignOrderQueryResultCollectionVO> returnResultSet = null;

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售委托查询出错，返回包为空");
            }
            else
            {
                // A RetCode of 0 returns the list. A code such as -4 stores the Result under
                // "IssuePurchase", logs "<RetMessage>(-4)", and leaves the return value null.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售委托查询出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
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
