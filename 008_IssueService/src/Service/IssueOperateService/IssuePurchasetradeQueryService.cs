/*
 * Fetches the logged-in user's list of purchase-trade results, either synchronously or on a
 * thread-pool thread that hands the list to a callback. Both entry points rely on
 * QueryIssuePurchasetradeInfo. It sends only the user ID and session through the "IssuePurchase"
 * communicator and returns ResultList.ResultCollection from the reply. Each failure is logged and
 * becomes null: no current user, an empty reply, a negative return code, or a thrown exception.
 * Callers cannot tell these cases apart from the return value alone.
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
    /// The class holds no fields. Every call looks up the current user and the communicator again
    /// at the moment it runs.
    /// </summary>
    public class IssuePurchasetradeQueryService
    {

        /// <summary>
        /// 同步查询发行中签
        /// </summary>
        /// <returns></returns>
        public List<IssuePurchasetradeQueryResultCollectionVO> QueryIssuePurchasetradeBySync()
        {
            try
            {
                // An exception from the query is logged here and reported as null, the same
                // outcome as the handled failures.
                return QueryIssuePurchasetradeInfo();
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询发行中签出错:{0}", exc.Message.ToString())); ;
                return null;
            }
        }
        /// <summary>
        /// 异步查询发行中签
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryIssuePurchasetradeByAsync(WaitCallback callback)
        {
            WaitCallback waitCallback = new WaitCallback(QueryIssuePurchasetradeInfoState);
            // No condition is needed, so the callback travels as the work-item state itself.
            // Passing a null callback is not caught here; it fails later on the pool thread and is
            // only logged.
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }

        /// <summary>
        /// Pool-thread body. A failed query, thrown or handled, calls the callback with null.
        /// </summary>
        private void QueryIssuePurchasetradeInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssuePurchasetradeQueryResultCollectionVO> list;
                try
                {
                    list = QueryIssuePurchasetradeInfo();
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

        private List<IssuePurchasetradeQueryResultCollectionVO> QueryIssuePurchasetradeInfo()
        {
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行中签查询出错，用户信息为空");
                return null;
            }
            IssuePurchasetradeQueryRequestVO request = new IssuePurchasetradeQueryRequestVO();
            request.UserID = loginUser.UserID;
            // The session is taken from UserLogoedInfo. If that object is absent, the access
            // throws, and the wrapper logs the exception and yields null.
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            
            // The request goes out on the shared "IssuePurchase" communicator. The reply is cast
            // to the trade-query response type, and a mismatched type throws.
            IssuePurchasetradeQueryResponseVO response = (IssuePurchasetradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);
            List<IssuePurchasetradeQueryResultCollectionVO> queryResult = null;
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行中签查询出错，返回包为空");
                return null;
            }
            // A code below zero, for example -2, is recorded via SetRetMessage under
            // "IssuePurchase" and logged as "message(-2)". The method then returns null instead of
            // a list.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发行中签查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                return null;
            }
            // For a code of 0 or more, the reply's own collection is handed back without copying.
            // An empty list is a success with no rows.
            queryResult = response.ResultList.ResultCollection;
            return queryResult;
        }
    }
}
