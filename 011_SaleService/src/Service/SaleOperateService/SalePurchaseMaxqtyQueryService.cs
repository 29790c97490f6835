/*
 * Asks the server, through the communicator stored under "SalePurchase", for the largest purchase
 * quantity available to the logged-in user for the condition's TrustPlanID. The blocking and
 * thread-pool entry points both rely on QuerySalePurchaseMaxqtyInfo. That method builds the
 * request from the user's ID and session string and returns the whole response VO. A missing user,
 * a missing response, a negative RetCode or a thrown query all surface as null, either as the
 * return value or as the callback's argument. Null arguments on the asynchronous path produce no
 * callback at all.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    ///  最大可申购量查询服务
    ///  完成最大可申购量查询
    /// </summary>
    public class SalePurchaseMaxqtyQueryService
    {
        /// <summary>
        /// 此方法同步查询最大可申购量数据
        /// </summary>
        /// <returns>最大可申购量返回包</returns>
        public SalePurchaseMaxqtyQueryResponseVO QuerySalePurchaseMaxqtyBySync(SalePurchaseMaxqtyQueryConditionVO condition)
        {
            // A null condition is logged and answered with null instead of an exception, the same
            // way the other failures are reported.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }
            // Exceptions from building, sending or casting are logged with a prefix and converted
            // to null.
            try
              {
                  return QuerySalePurchaseMaxqtyInfo(condition);
              }
              catch (Exception ex)
              {
                  SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询最大可申购量出错:{0}", ex.Message.ToString()));
                  return null;
              }
        }

        /// <summary>
        /// 此方法异步查询最大可申购量数据
        /// </summary>
        /// <param name="callback"> 回调方法</param>
        public void QuerySalePurchaseMaxqtyByAsync(SalePurchaseMaxqtyQueryConditionVO condition, WaitCallback callback)
        {
            // If either argument is null, the call stops before anything is queued and the
            // callback is not invoked.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }
            // Condition and callback are bundled because the pool work item accepts only one state
            // object.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = condition;
            callStateVO.CallBack = callback;
            WaitCallback queryAsyncCallback = new WaitCallback(QuerySalePurchaseMaxqtyInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callStateVO);
        }

        /// <summary>
        /// 查询最大可申购量由任务队列异步调用
        /// </summary>
        /// <param name="o">回调委托</param>
        private void QuerySalePurchaseMaxqtyInfoState(object o)
        {
            // The outer try covers the casts of o and the callback call itself. The inner try
            // turns a failed query into a null argument, so the callback still runs.
            try
            {
                WaitCallStateVO callStateVO = (WaitCallStateVO)o;
                SalePurchaseMaxqtyQueryConditionVO condition = (SalePurchaseMaxqtyQueryConditionVO)callStateVO.RequestCondition;
                WaitCallback callback = callStateVO.CallBack;
                SalePurchaseMaxqtyQueryResponseVO salePurchaseMaxqtyQueryResponseVO;
                try
                {
                    salePurchaseMaxqtyQueryResponseVO = QuerySalePurchaseMaxqtyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    salePurchaseMaxqtyQueryResponseVO = null;
                }
                // The callback runs on the pool thread, not on the caller's thread, and receives
                // either a successful response or null.
                callback(salePurchaseMaxqtyQueryResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询最大可申购量信息
        /// </summary>
        /// <returns>最大可申购量返回包</returns>
        private SalePurchaseMaxqtyQueryResponseVO QuerySalePurchaseMaxqtyInfo(SalePurchaseMaxqtyQueryConditionVO condition)
        {
            // The logged-in user is read at call time. Without one, nothing is sent and null is
            // returned.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }

            SalePurchaseMaxqtyQueryRequestVO salePurchaseMaxqtyQueryRequestVO = new SalePurchaseMaxqtyQueryRequestVO();
            salePurchaseMaxqtyQueryRequestVO.UserID = curUserInfo.UserID;
            // TrustPlanID is copied from the condition unchanged; this method does not check its
            // value.
            salePurchaseMaxqtyQueryRequestVO.TrustPlanID = condition.TrustPlanID;
            salePurchaseMaxqtyQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The cast assumes that the "SalePurchase" communicator answers with this response
            // type. A mismatch throws and is caught by the callers.
            SalePurchaseMaxqtyQueryResponseVO salePurchaseMaxqtyQueryResponseVO = (SalePurchaseMaxqtyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].
                GetRepsonseVOByRequestVO(salePurchaseMaxqtyQueryRequestVO);
            SalePurchaseMaxqtyQueryResponseVO ret = null;
            if (salePurchaseMaxqtyQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("最大可申购量查询出错，返回包为空");
            }
            else if (salePurchaseMaxqtyQueryResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode, the Result is passed to SetRetMessage under
                // "SalePurchase" and logged, and ret stays null.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", salePurchaseMaxqtyQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("最大可申购量查询出错：{0}({1})", salePurchaseMaxqtyQueryResponseVO.Result.RetMessage, salePurchaseMaxqtyQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // Only a non-negative RetCode returns the response, so a non-null result from this
                // method always carries a success code.
                ret = salePurchaseMaxqtyQueryResponseVO;
            }

            return ret;
        }
    }
}
