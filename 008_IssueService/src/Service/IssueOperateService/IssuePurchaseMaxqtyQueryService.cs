/*
 * Queries the maximum purchasable quantity for the trust plan given by the condition's
 * TrustPlanID, in blocking or callback form. The condition is checked first; both entry points
 * then use QueryIssuePurchaseMaxqtyInfo. That method builds the request from the current user's ID
 * and session and sends it through the "IssuePurchase" communicator rather than "IssueDelivery".
 * Unlike the delivery services that return the raw response, it returns the response only when
 * RetCode is zero or above, and null in every other case.
 */
using System;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 最大可申购量查询服务类
    /// </summary>
    public class IssuePurchaseMaxqtyQueryService
    {
        /// <summary>
        /// 最大可申购量查询服务(同步)
        /// </summary>
        /// <param name="condition">最大可申购量查询条件类</param>
        /// <returns>最大可申购量查询返回包（当没有数据时，返回包的ResultList参数值为null）</returns>
        public IssuePurchaseMaxqtyQueryResponseVO QueryIssuePurchaseMaxqtyBySync(IssuePurchaseMaxqtyQueryConditionVO condition)
        {
            // The condition is mandatory because TrustPlanID is read from it.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }
            try
            {
                // An exception is logged by message and becomes null, indistinguishable from a
                // negative RetCode.
                return QueryIssuePurchaseMaxqtyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询最大可申购量出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 最大可申购量查询服务(异步)
        /// </summary>
        /// <param name="condition">最大可申购量查询条件类</param>
        /// <param name="callback">回调函数</param>
        public void QueryIssuePurchaseMaxqtyByAsync(IssuePurchaseMaxqtyQueryConditionVO condition, WaitCallback callback)
        {
            // Both arguments are required; a rejected call logs and returns without ever invoking
            // the callback.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }
            // The single thread-pool state slot carries the condition and callback together to
            // QueryIssuePurchaseMaxqtyInfoState.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryIssuePurchaseMaxqtyInfoState);
            // The method returns right away; the result is handed to the callback on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallState对象</param>
        private void QueryIssuePurchaseMaxqtyInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The cast relies on QueryIssuePurchaseMaxqtyByAsync having stored an
                // IssuePurchaseMaxqtyQueryConditionVO. A mismatch throws to the outer catch, and
                // the callback is skipped.
                IssuePurchaseMaxqtyQueryConditionVO condition = (IssuePurchaseMaxqtyQueryConditionVO)waitCallStateVO.RequestCondition;
                IssuePurchaseMaxqtyQueryResponseVO returnResponseVO;
                try
                {
                    returnResponseVO = QueryIssuePurchaseMaxqtyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResponseVO = null;
                }
                // The callback gets a successful response or null, never a failed reply, because
                // failed replies were already turned into null.
                waitCallStateVO.CallBack(returnResponseVO);
            }
            catch (Exception ex)
            {
                // A failure of the callback itself is only logged; it is not retried.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 最大可申购量查询
        /// </summary>
        /// <param name="condition">最大可申购量查询条件类</param>
        /// <returns>最大可申购量查询返回包</returns>
        private IssuePurchaseMaxqtyQueryResponseVO QueryIssuePurchaseMaxqtyInfo(IssuePurchaseMaxqtyQueryConditionVO condition)
        {
            // Without a current user there is no user ID or session for the request, so null is
            // returned.
            UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfo == null)
            {
                //用户信息为空
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }
            IssuePurchaseMaxqtyQueryRequestVO IssuePurchaseMaxqtyQueryRequestVO = new IssuePurchaseMaxqtyQueryRequestVO();
            IssuePurchaseMaxqtyQueryRequestVO.UserID = UserInfo.UserID;
            IssuePurchaseMaxqtyQueryRequestVO.TrustPlanID = condition.TrustPlanID;
            // A null UserLogoedInfo throws here and is caught by the calling wrapper.
            IssuePurchaseMaxqtyQueryRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
            // Purchase queries use the "IssuePurchase" communicator, and SetRetMessage below uses
            // the same key. The "as" cast maps a reply of another type to null.
            IssuePurchaseMaxqtyQueryResponseVO IssuePurchaseMaxqtyQueryResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(IssuePurchaseMaxqtyQueryRequestVO) as IssuePurchaseMaxqtyQueryResponseVO;
            // This starts as null so that only the success branch produces a non-null result.
            IssuePurchaseMaxqtyQueryResponseVO returnResponseVO = null;
            // A RetCode of -5, for example, records the Result under "IssuePurchase" and logs
            // "message(-5)", then returns null. RetCode 0 or higher is kept.
            if (IssuePurchaseMaxqtyQueryResponseVO == null)
            {
                //返回包为空
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，返回包为空");
            }
            else if (IssuePurchaseMaxqtyQueryResponseVO.Result.RetCode < 0)
            {
                //返回包失败
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", IssuePurchaseMaxqtyQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("最大可申购量查询出错：{0}({1})", IssuePurchaseMaxqtyQueryResponseVO.Result.RetMessage, IssuePurchaseMaxqtyQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // When no data exists, the returned response can carry a null ResultList, so
                // callers must check it.
                returnResponseVO=IssuePurchaseMaxqtyQueryResponseVO;
            }
            return returnResponseVO;
        }
    }
}
