/*
 * Retrieves the current user's transfer records over the "IssueDelivery" channel, either on the
 * calling thread or on a thread-pool thread. Both entry points reach QueryIssueTransferInfo. That
 * method sends only the user ID and session ID from CommonMemoryData and returns the reply's
 * result collection when the server reports success. A missing user, a null reply, a negative
 * return code, or a caught exception all give null. The async form passes that value to the
 * caller's WaitCallback.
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
    /// 查询过户服务类：
    /// </summary>
    public class IssueTransferQueryService
    {
        /// <summary>
        /// 同步查询过户
        /// </summary>
        /// <returns></returns>
        public List<IssueTransferQueryResultCollectionVO> QueryIssueTransferBySync()
        {
            // Exceptions are logged and replaced by null, the same value the query uses for its
            // own failures.
            try
            {
                return this.QueryIssueTransferInfo();
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询过户出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询过户
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssueTransferByAsync(WaitCallback callback)
        {
            //Object callback为WaitCallback类型
            WaitCallback _callback = new WaitCallback(QueryIssueTransferInfoState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, callback);
        }

        /// <summary>
        /// Runs on a pool thread. Its state object is the caller's WaitCallback itself, not a
        /// WaitCallStateVO, because the query takes no condition.
        /// </summary>
        private void QueryIssueTransferInfoState(object o)
        {
            // Covers the cast and the caller's callback as well. An exception there is logged
            // rather than left unhandled on the pool thread, which would end the process.
            try
            {
                WaitCallback callBack = (WaitCallback)o;
                List<IssueTransferQueryResultCollectionVO> resultSetVO;
                // A thrown query still leads to one callback call, with null.
                try
                {
                    resultSetVO = this.QueryIssueTransferInfo();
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
        /// Returns the list only for a non-null reply with RetCode zero or above. Every other
        /// outcome returns null.
        /// </summary>
        private List<IssueTransferQueryResultCollectionVO> QueryIssueTransferInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户查询出错，用户信息为空");
                return null;
            }

            IssueTransferQueryRequestVO issueRequestVO = new IssueTransferQueryRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The reply from "IssueDelivery" is cast to the transfer-query response type. A
            // different reply type throws InvalidCastException.
            IssueTransferQueryResponseVO issueResponseVO = (IssueTransferQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(issueRequestVO);

            List<IssueTransferQueryResultCollectionVO> returnResultSet = null;

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户查询出错，返回包为空");
            }
            else
            {
                // Negative codes are failures, and 0 counts as success. The failing Result is
                // stored under the same "IssueDelivery" key used for sending.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户查询出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // The collection is handed out directly from the reply.
                    returnResultSet = issueResponseVO.ResultList.ResultCollection;
                }
            }

            return returnResultSet;
        }
    }
}
