/*
 * Retrieves the logged-in user's ratio-placement trade records, either on the caller's thread or
 * on a thread-pool thread that delivers the list to a callback. Both entry points share
 * QueryIssueRadiotradeInfo. It sends a request carrying just the user ID and session over the
 * "IssuePurchase" communicator and returns the reply's ResultList.ResultCollection. Any of these
 * failures yields a logged null: missing user, null reply, negative return code, or exception.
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
    /// The class has no fields. The user and the communicator are fetched anew on every call.
    /// </summary>
    public class IssueRadiotradeQueryService
    {

        /// <summary>
        /// 同步查询比例配售成交
        /// </summary>
        /// <returns></returns>
        public List<IssueRadiotradeQueryResultCollectionVO> QueryIssueRadiotradeBySync()
        {
            try
            {
                // A thrown exception is logged and mapped to null here, matching the handled
                // failure paths inside the query.
                return QueryIssueRadiotradeInfo();
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询比例配售成交出错:{0}", exc.Message.ToString())); ;
                return null;
            }
        }
        /// <summary>
        /// 异步查询比例配售成交
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryIssueRadiotradeByAsync(WaitCallback callback)
        {
            WaitCallback waitCallback = new WaitCallback(QueryIssueRadiotradeInfoState);
            // Because the query takes no condition, the callback is queued directly as the state
            // object. A null callback is only detected on the pool thread, where it ends up in the
            // log.
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }

        /// <summary>
        /// Pool-thread body. Failures of the query, thrown or handled, reach the callback as null.
        /// </summary>
        private void QueryIssueRadiotradeInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssueRadiotradeQueryResultCollectionVO> list;
                try
                {
                    list = QueryIssueRadiotradeInfo();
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

        private List<IssueRadiotradeQueryResultCollectionVO> QueryIssueRadiotradeInfo()
        {
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售成交查询出错，用户信息为空");
                return null;
            }
            IssueRadiotradeQueryRequestVO request = new IssueRadiotradeQueryRequestVO();
            request.UserID = loginUser.UserID;
            // The session value comes from UserLogoedInfo. A missing UserLogoedInfo throws here,
            // and the wrappers report that as a logged null.
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            
            // The request uses the same "IssuePurchase" communicator as the other issue services.
            // The cast throws if the reply has a different type.
            IssueRadiotradeQueryResponseVO response = (IssueRadiotradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);
            List<IssueRadiotradeQueryResultCollectionVO> queryResult = null;
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售成交查询出错，返回包为空");
                return null;
            }
            // A negative code, for instance -5, is saved through SetRetMessage under
            // "IssuePurchase" and logged as "message(-5)". Null is then returned in place of the
            // list.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售成交查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                return null;
            }
            // With a code of 0 or above, the reply's collection reference is returned as is. An
            // empty list is a valid, successful result.
            queryResult = response.ResultList.ResultCollection;
            return queryResult;
        }
    }
}
