/*
 * Lists the logged-in user's ratio-placement entries, either synchronously or from a thread-pool
 * thread that passes the list to a callback. Both entry points use QueryIssueRatioassignInfo. It
 * sends the user ID and session through the "IssuePurchase" communicator and returns
 * ResultList.ResultCollection from the reply. Each failure becomes a logged null: no user, a null
 * reply, a negative return code, or an exception.
 */
using System.Collections.Generic;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// The class keeps no state. The current user and the communicator are read fresh each time a
    /// query runs.
    /// </summary>
    public class IssueRatioassignQueryService
    {

        /// <summary>
        /// 同步查询比例配售
        /// </summary>
        /// <returns></returns>
        public List<IssueRatioassignQueryResultCollectionVO> QueryIssueRatioassignBySync()
        {
            try
            {
                // Any exception is logged here and returned as null, like the failures handled
                // inside the query.
                return QueryIssueRatioassignInfo();
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询比例配售出错:{0}", exc.Message.ToString())); ;
                return null;
            }
        }
        /// <summary>
        /// 异步查询比例配售
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryIssueRatioassignByAsync(WaitCallback callback)
        {
            WaitCallback waitCallback = new WaitCallback(QueryIssueRatioassignInfoState);
            // The query has no condition, so the callback is queued directly as the work-item
            // state. A null callback is only noticed on the pool thread, where it is logged.
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }

        /// <summary>
        /// Pool-thread body. A failed query, thrown or handled, passes null to the callback.
        /// </summary>
        private void QueryIssueRatioassignInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssueRatioassignQueryResultCollectionVO> list;
                try
                {
                    list = QueryIssueRatioassignInfo();
                }
                catch (System.Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    list = null;
                }
                callback(list);
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exc.Message.ToString());
            }
        }

        private List<IssueRatioassignQueryResultCollectionVO> QueryIssueRatioassignInfo()
        {
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售查询出错，用户信息为空");
                return null;
            }
            IssueRatioassignQueryRequestVO request = new IssueRatioassignQueryRequestVO();
            request.UserID = loginUser.UserID;
            // The session comes from UserLogoedInfo. A missing value throws, and the exception is
            // logged and becomes null in the wrappers.
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            
            // The request goes through the same "IssuePurchase" communicator. A reply of an
            // unexpected type makes this cast throw.
            IssueRatioassignQueryResponseVO response = (IssueRatioassignQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);
            List<IssueRatioassignQueryResultCollectionVO> queryResult = null;
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售查询出错，返回包为空");
                return null;
            }
            // A code under zero, say -6, is stored with SetRetMessage under "IssuePurchase" and
            // logged as "message(-6)", and the method returns null.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                return null;
            }
            // A code of 0 or above returns the reply's collection reference directly. An empty
            // list here is a success with no entries.
            queryResult = response.ResultList.ResultCollection;
            return queryResult;
        }
    }
}
