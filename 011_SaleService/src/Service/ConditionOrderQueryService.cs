/*
 * Fetches conditional orders for the logged-in user from the "SaleTrader" communicator, either on
 * the calling thread or on a thread-pool worker that hands the list to a caller-supplied callback.
 * Both public entry points funnel into QueryConditionOrderInfo. It reads the current user from
 * CommonMemoryData and the cached user data from SaleMemoryData, copies the caller's filter into a
 * protocol request, and turns a null response or a negative RetCode into an exception. The async
 * path packs the condition and the callback into a WaitCallStateVO, so the worker can recover both
 * from its single state object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SaleService.Service
{
    /// <summary>
    /// Client for conditional-order queries over the "SaleTrader" channel. Failures are logged, and
    /// callers get an empty list (sync) or a callback with an empty list (async).
    /// </summary>
    public class ConditionOrderQueryService
    {
        /// <summary>
        /// 条件下单同步查询
        /// </summary>
        /// <param name="conditionOrderQueryConditionVO">条件下单记录条件VO</param>
        /// <returns>List<ConditionOrderInfo> 条件下单集合</returns>
        public List<ConditionOrderInfo> QueryConditionOrderBySync(
            ConditionOrderQueryConditionVO conditionOrderQueryConditionVO)
        {
            //检查参数
            if (conditionOrderQueryConditionVO == null)
            {
                // A null condition is rejected before the try block, so this exception reaches the
                // caller instead of becoming an empty list.
                throw new ArgumentException("条件下单同步查询出错，参数conditionOrderQueryConditionVO值为null");
            }
            try
            {
                List<ConditionOrderInfo> conditionOrderInfos = QueryConditionOrderInfo(conditionOrderQueryConditionVO);

                return conditionOrderInfos;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());

                // Every failure inside QueryConditionOrderInfo ends here as a logged message and
                // an empty list, so callers cannot tell a failed query from one with no matching
                // orders; this includes a missing user, a null response and a negative RetCode.
                return new List<ConditionOrderInfo>();
            }
        }

        /// <summary>
        /// 条件下单异步查询
        /// </summary>
        /// <param name="conditionOrderQueryConditionVO">条件下单记录条件VO</param>
        /// <param name="callback">回调，参数为List<ConditionOrderInfo> 条件下单集合</param>
		public void QueryConditionOrderByAsync(ConditionOrderQueryConditionVO conditionOrderQueryConditionVO, WaitCallback callback)
        {
            //检查参数
            if (conditionOrderQueryConditionVO == null)
            {
                throw new ArgumentException("条件下单异步查询出错，参数conditionOrderQueryConditionVO值为null");
            }
            // Both arguments are checked on the calling thread; once the work is queued, problems
            // are only logged or reported through the callback.
            if (callback == null)
            {
                throw new ArgumentException("条件下单异步查询出错，参数callback值为null");
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = conditionOrderQueryConditionVO;
            waitCallStateVO.CallBack = callback;

            //查询委托异步线程
            WaitCallback waitCallback = new WaitCallback(QueryConditionOrderInfoState);
            // This returns at once, and the query and the callback run later on a thread-pool
            // thread, so the callback must not rely on running on the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        ///查询委托异步线程
        /// </summary>
        /// <param name="o">WaitCallStateVO状态参数</param>
        private void QueryConditionOrderInfoState(object o)
        {
            //检查参数
            if (o == null)
            {
                throw new Exception("条件下单异步查询出错,参数为空");
            }
            try
            {
                // These casts assume the state was built by QueryConditionOrderByAsync; any other
                // state type throws InvalidCastException, which the outer catch logs without
                // invoking the callback.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ConditionOrderQueryConditionVO conditionOrderQueryConditionVO = (ConditionOrderQueryConditionVO)waitCallStateVO.RequestCondition;

                List<ConditionOrderInfo> conditionOrderInfo;
                try
                {
                    conditionOrderInfo = QueryConditionOrderInfo(conditionOrderQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    conditionOrderInfo = new List<ConditionOrderInfo>();
                }

                // If the query throws, the error is logged and the callback gets an empty list.
                waitCallStateVO.CallBack(conditionOrderInfo);
            }
            catch (Exception ex)
            {
                // This catch is reached when a cast fails or the callback itself throws; the
                // exception is logged and not rethrown, so it does not escape the worker thread.
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 条件下单记录查询
        /// </summary>
        /// <param name="ConditionOrderReqVO">条件下单记录条件VO</param>
        /// <returns>List<ConditionOrderInfo> 结果集列表</returns>
        private List<ConditionOrderInfo> QueryConditionOrderInfo(ConditionOrderQueryConditionVO ConditionOrderReqVO)
        {
            // The current user and the cached user data must both be present; if either is missing
            // this throws, and the public callers turn that into an empty list.
            UserInfoVO customerInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (customerInfo == null)
            {
                throw new Exception("条件下单查询出错，用户信息为空");
            }
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("条件下单查询出错,内存中没有用户数据");
            }

            ConditionOrderQueryRequestVO conditionOrderQueryRequestVO = new ConditionOrderQueryRequestVO();
            conditionOrderQueryRequestVO.UserId = customerInfo.UserID;
            conditionOrderQueryRequestVO.BuySell = ConditionOrderReqVO.BuySell;
            conditionOrderQueryRequestVO.CommodityID = ConditionOrderReqVO.CommodityID;
            conditionOrderQueryRequestVO.CustomerID = ConditionOrderReqVO.CustomerID;
            conditionOrderQueryRequestVO.IsDesc = ConditionOrderReqVO.IsDesc;
            conditionOrderQueryRequestVO.OrderNO = ConditionOrderReqVO.OrderNO;
            conditionOrderQueryRequestVO.OrderStatus = ConditionOrderReqVO.OrderStatus;
            conditionOrderQueryRequestVO.RecordCount = ConditionOrderReqVO.RecordCount;
            conditionOrderQueryRequestVO.OrderType = ConditionOrderReqVO.OrderType;
            conditionOrderQueryRequestVO.SortField = ConditionOrderReqVO.SortField;
            conditionOrderQueryRequestVO.StartNum = ConditionOrderReqVO.StartNum;
            conditionOrderQueryRequestVO.ConditionType = ConditionOrderReqVO.ConditionType;
            // A page number of 0 means a first-page query, sent as page 1 with the cached
            // ConditionOrderUpdateTime, or with the caller's UpdateTime if the cache holds 0. For
            // example, CurPageNumber 0 with a cached time of 0 and a caller UpdateTime of 5 sends
            // page 1 with UpdateTime 5, while CurPageNumber 3 sends page 3 with UpdateTime 1.
            if (ConditionOrderReqVO.CurPageNumber == 0)
            {
                if (userData.ConditionOrderUpdateTime != 0)
                {
                    conditionOrderQueryRequestVO.UpdateTime = userData.ConditionOrderUpdateTime;
                }
                else
                {
                    conditionOrderQueryRequestVO.UpdateTime = ConditionOrderReqVO.UpdateTime;
                }
                conditionOrderQueryRequestVO.CurPageNumber = 1;
            }
            else
            {
                conditionOrderQueryRequestVO.UpdateTime = 1;
                conditionOrderQueryRequestVO.CurPageNumber = ConditionOrderReqVO.CurPageNumber;
            }
            // The session ID comes from the logged-in user's login info; if that info is null, the
            // resulting exception is handled like any other query failure.
            conditionOrderQueryRequestVO.SessionID = customerInfo.UserLogoedInfo.SessionID;

            // The cast requires the communicator registered under "SaleTrader" to answer this
            // request with a ConditionOrderQueryResponseVO.
            ConditionOrderQueryResponseVO conditionOrderQueryResponseVO = (ConditionOrderQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(conditionOrderQueryRequestVO);
            List<ConditionOrderInfo> conditionOrderInfoList = new List<ConditionOrderInfo>();
            if (conditionOrderQueryResponseVO == null)
            {
                throw new Exception("条件下单查询出错：返回包为空");
            }
            // Only a negative RetCode counts as failure, so 0 and positive codes fall through to
            // the result list. The failed Result is stored through SetRetMessage for "SaleTrader"
            // before the exception is thrown.
            if (conditionOrderQueryResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", conditionOrderQueryResponseVO.Result);
                throw new Exception(string.Format("条件下单查询出错：{0}({1})", conditionOrderQueryResponseVO.Result.RetMessage, conditionOrderQueryResponseVO.Result.RetCode.ToString()));
            }
            // This replaces the empty list created above, so the caller receives the response's
            // own collection object.
            conditionOrderInfoList = conditionOrderQueryResponseVO.ResultList.ResultCollection;

            return conditionOrderInfoList;
        }
    }
}
