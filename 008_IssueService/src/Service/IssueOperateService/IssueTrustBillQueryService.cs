/*
 * Queries the warehouse receipts that are available for trust application for the current user,
 * filtered by the condition's CommodityID and WarehouseID, through the "IssuePurchase"
 * communicator. The synchronous and asynchronous entry points share QueryIssueTrustBillInfo. The
 * async one passes condition and callback in a WaitCallStateVO to a thread-pool worker, which runs
 * the query and hands the response or null to the callback. Missing user info or user data, a null
 * reply and exceptions all end in a logged error and null. A reply with a negative RetCode is
 * recorded and then returned unchanged.
 */
using System;

using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 可用托管申请仓单服务
    /// </summary>
    public class IssueTrustBillQueryService
    {
        /// <summary>
        /// 同步查询可用托管申请仓单
        /// </summary>
        public IssueTrustBillQueryResponseVO QueryIssueTrustBillBySync(IssueTrustBillQueryConditionVO condition)
        {
            // A null condition is logged and returns null before any user lookup happens.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询可用托管申请仓单出错，参数condition值为null");
                return null;
            }

            // Wrapping the query means callers get null instead of an exception when the lookup or
            // the communicator fails.
            try
            {

                return QueryIssueTrustBillInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询可用托管申请仓单出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步查询可用托管申请仓单
        /// </summary>
        /// <param name="condition">请求条件</param>
        /// <param name="callback">回调函数</param>
        public void QueryIssueTrustBillByAsync(IssueTrustBillQueryConditionVO condition, System.Threading.WaitCallback callback)
        {
            // Both arguments must be non-null; otherwise the error is logged, nothing is queued
            // and callback never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询可用托管申请仓单出错，参数为null");
                return;
            }

            SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            callState.RequestCondition = condition;
            callState.CallBack = callback;
            System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(QueryIssueTrustBillInfoState);
            // QueueUserWorkItem hands callState to QueryIssueTrustBillInfoState on a pool thread,
            // so this method returns before the query starts.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callState);
        }
        /// <summary>
        /// If the cast throws, it is logged here and the callback is not invoked; if the query
        /// throws, it is logged and the callback gets null.
        /// </summary>
        private void QueryIssueTrustBillInfoState(object o)
        {
            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                IssueTrustBillQueryConditionVO condition = (IssueTrustBillQueryConditionVO)callState.RequestCondition;
                IssueTrustBillQueryResponseVO responseVO;
                // The inner try keeps a query failure from skipping the callback: the callback
                // still runs, but with null.
                try
                {
                    responseVO = QueryIssueTrustBillInfo(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }
                // The callback runs on the pool thread, not on the thread that called
                // QueryIssueTrustBillByAsync, and an exception it throws is only logged by the
                // outer catch.
                callState.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        private IssueTrustBillQueryResponseVO QueryIssueTrustBillInfo(IssueTrustBillQueryConditionVO condition)
        {
            // When there is no current user, no request is built and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可用托管申请仓单查询出错，用户信息为空");
                return null;
            }

            // Both the common user info and the issue user data must exist before the query is
            // sent.
            UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可用托管申请仓单查询出错，用户数据为空");
                return null;
            }

            IssueTrustBillQueryRequestVO requestVO = new IssueTrustBillQueryRequestVO();
            requestVO.UserID = userVO.UserID;

            requestVO.CommodityID = condition.CommodityID;
            requestVO.WarehouseID = condition.WarehouseID;

            // The session ID from the user's logged-in info is sent as a string.
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            // The query goes to the "IssuePurchase" communicator, and the reply is cast to the
            // trust-bill response type.
            IssueTrustBillQueryResponseVO responseVO = (IssueTrustBillQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // A null reply is logged and returned as null. A negative RetCode is stored via
            // SetRetMessage under "IssuePurchase" and logged, yet the response is still returned,
            // so callers must check Result.RetCode.
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可用托管申请仓单查询出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("可用托管申请仓单查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
        }
    }
}
