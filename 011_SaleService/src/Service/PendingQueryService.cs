/*
 * Queries the server for pending-order details, either blocking the caller or on a thread-pool
 * thread that reports through a callback. Both public entry points check their arguments and then
 * call QueryPending. QueryPending copies the condition into a request, sends it over the
 * "SaleTrader" channel of SaleMemoryData and checks the reply. A thrown exception, a missing reply
 * or a negative return code is logged and comes back as null, either as the return value or as the
 * callback argument. When the async call gets a null argument, it only logs and never calls the
 * callback.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.VO.SaleTradeVO;

namespace SaleService.Service
{
    public class PendingQueryService
    {
        #region 同步挂单详细信息查询
        /// <summary>
        /// 同步挂单详细信息查询
        /// </summary>
        /// <param name="pendingQueryConditionVO">挂单详细信息查询条件</param>
        /// <returns>挂单详细信息查询结果</returns>
        public PendingQueryResponseVO QueryPendingBySync(PendingQueryConditionVO pendingQueryConditionVO)
        {
            if (null == pendingQueryConditionVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询挂单详细信息，参数pendingQueryConditionVO值为null");
                return null;
            }

            // Exceptions from building or sending the request are logged by message only and
            // become null, so the synchronous caller never receives one.
            try
            {
                PendingQueryResponseVO pendingQueryResponseVO = QueryPending(pendingQueryConditionVO);
                return pendingQueryResponseVO;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        #endregion

        #region 异步挂单详细信息查询
        /// <summary>
        /// 异步挂单详细信息查询
        /// </summary>
        /// <param name="pendingQueryConditionVO">挂单详细信息查询条件</param>
        /// <param name="callback">异步回调函数</param>
        public void QueryPendingByAsync(PendingQueryConditionVO pendingQueryConditionVO, WaitCallback callback)
        {
            // If either argument is null, the method logs and returns without queuing any work, so
            // the caller gets no signal except the log entry.
            if (null==pendingQueryConditionVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("挂单详细信息异步查询出错，参数pendingQueryConditionVO值为null");
                return;
            }
            if(null==callback)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("挂单详细信息异步查询出错，参数callback值为null");
                return;
            }
            // The condition and the callback travel together in one WaitCallStateVO, because
            // ThreadPool.QueueUserWorkItem passes only a single state object to QueryPendingState.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = pendingQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback thdCallback = new WaitCallback(QueryPendingState);
            // Returns as soon as the item is queued; the result arrives later on a pool thread, so
            // the callback must be able to run off the caller's thread.
            ThreadPool.QueueUserWorkItem(thdCallback, waitCallStateVO);
        }

        /// <summary>
        /// 异步挂单详细信息查询回调方法
        /// </summary>
        /// <param name="o">异步查询参数</param>
        private void QueryPendingState(Object o)
        {
            if(null == o)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("挂单详细信息异步查询出错，参数o值为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
            try
            {
                PendingQueryConditionVO pendingQueryConditionVO = (PendingQueryConditionVO)waitCallStateVO.RequestCondition;
                PendingQueryResponseVO pendingQueryResponseVO = QueryPending(pendingQueryConditionVO);

                // The callback receives the response as its object argument, or null on failure,
                // and must cast it back to PendingQueryResponseVO. This call is inside the try, so
                // an exception thrown by the callback itself also reaches the catch below, which
                // calls the callback a second time with null.
                waitCallStateVO.CallBack(pendingQueryResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                waitCallStateVO.CallBack(null);
            }
        }
        #endregion

        #region 挂单详细信息查询
        /// <summary>
        /// 挂单详细信息查询
        /// </summary>
        /// <param name="pendingQueryConditionVO">挂单详细信息查询条件</param>
        /// <returns>挂单详细信息查询结果</returns>
        private PendingQueryResponseVO QueryPending(PendingQueryConditionVO pendingQueryConditionVO)
        {
            // The request mirrors the condition field by field: commodity, buy/sell side, the
            // StartNO to EndNO range and the snapshot time are copied unchanged, and no user or
            // session data is added.
            PendingOrderQueryRequestVO pendingOrderQueryRequestVO = new PendingOrderQueryRequestVO();
            pendingOrderQueryRequestVO.CommodityID = pendingQueryConditionVO.CommodityID;
            pendingOrderQueryRequestVO.BuySell = pendingQueryConditionVO.BuySell;
            pendingOrderQueryRequestVO.StartNO = pendingQueryConditionVO.StartNO;
            pendingOrderQueryRequestVO.EndNO = pendingQueryConditionVO.EndNO;
            pendingOrderQueryRequestVO.SnapshotsTime = pendingQueryConditionVO.SnapshotsTime;

            PendingQueryResponseVO pendingQueryResponseVO = (PendingQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(pendingOrderQueryRequestVO);
            if (null == pendingQueryResponseVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("挂单详细信息查询出错：返回包为空");
                return null;
            }
            // A negative RetCode marks a server-side error: the result goes to SetRetMessage under
            // the same "SaleTrader" key used to send, is logged as message(code), and the whole
            // reply is discarded as null.
            if (pendingQueryResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", pendingQueryResponseVO.Result);

                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("挂单详细信息查询错误：{0}({1})", pendingQueryResponseVO.Result.RetMessage, pendingQueryResponseVO.Result.RetCode.ToString()));
                return null;
            }

            return pendingQueryResponseVO;
        }
        #endregion

    }
}
