/*
 * Fetches the logged-in user's purchase-order list, either synchronously or on a thread-pool
 * thread that passes the list to a callback. Both entry points go through
 * QueryIssuePurchaseorderInfo. It sends a request holding only the user ID and session through the
 * "IssuePurchase" communicator and unwraps ResultList.ResultCollection from the reply. Each
 * failure ends as a logged null: a missing user, an empty reply, a negative return code, or an
 * exception. Null is therefore the only failure signal callers get.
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
    /// The class holds no state of its own. Each call reads the current user and the communicator
    /// afresh from the shared memory data.
    /// </summary>
    public class IssuePurchaseorderQueryService
    {

        /// <summary>
        /// 同步查询发行申购
        /// </summary>
        /// <returns></returns>
        public List<IssuePurchaseorderQueryResultCollectionVO> QueryIssuePurchaseorderBySync()
        {
            try
            {
                // Exceptions are caught here, so a synchronous caller sees null, the same result
                // as for the handled failures inside the query.
                return QueryIssuePurchaseorderInfo();
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询发行申购出错:{0}", exc.Message.ToString())); ;
                return null;
            }
        }
        /// <summary>
        /// 异步查询发行申购
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryIssuePurchaseorderByAsync(WaitCallback callback)
        {
            WaitCallback waitCallback = new WaitCallback(QueryIssuePurchaseorderInfoState);
            // The callback itself is passed as the work-item state, since this query needs no
            // condition. A null callback is not rejected here; it only shows up later as a logged
            // exception on the pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }

        /// <summary>
        /// Runs on a thread-pool thread. If the query throws, the callback gets null.
        /// </summary>
        private void QueryIssuePurchaseorderInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssuePurchaseorderQueryResultCollectionVO> list;
                try
                {
                    list = QueryIssuePurchaseorderInfo();
                }
                catch (System.Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    list = null;
                }
                // The callback also receives null when the query fails, so it must check for null.
                callback(list);
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exc.Message.ToString());
            }
        }

        private List<IssuePurchaseorderQueryResultCollectionVO> QueryIssuePurchaseorderInfo()
        {
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行申购查询出错，用户信息为空");
                return null;
            }
            IssuePurchaseorderQueryRequestVO request = new IssuePurchaseorderQueryRequestVO();
            request.UserID = loginUser.UserID;
            // The session is read from UserLogoedInfo. If that is missing, the access throws, and
            // the wrappers turn the exception into a logged null.
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            
            // This query uses the same "IssuePurchase" communicator as the purchase request; only
            // the request and response types differ.
            IssuePurchaseorderQueryResponseVO response = (IssuePurchaseorderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);
            List<IssuePurchaseorderQueryResultCollectionVO> queryResult = null;
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行申购查询出错，返回包为空");
                return null;
            }
            // A negative code such as -3 is stored through SetRetMessage under "IssuePurchase" and
            // logged as "message(-3)". The reply is then discarded and null is returned.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发行申购查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                return null;
            }
            // With a code of 0 or above, the reply's collection reference is returned directly. An
            // empty list therefore means a successful query with no rows, not a failure.
            queryResult = response.ResultList.ResultCollection;
            return queryResult;
        }
    }
}
