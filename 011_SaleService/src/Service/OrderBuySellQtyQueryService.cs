/*
 * Queries the server for the reference order quantity of one commodity at a given side and price,
 * either blocking the caller or on a thread pool thread. Both entry points end in
 * OrderBuySellQtyQuery, which builds the request from the current user's ID and session and sends
 * it through the "SaleTrader" communicator held by SaleMemoryData. A null argument, a missing
 * user, an empty reply, a negative RetCode or a thrown exception is logged and turned into null,
 * so callers test the result for null rather than catching.
 */
using System;
using System.Threading;

using UtilCommon;

using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SaleProtocol.Zenvovel.VO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using SaleService.VO;

namespace SaleService.Service
{
    public class OrderBuySellQtyQueryService
    {
        /// <summary>
        /// 下单参考量查询(同步)
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO">下单参考量查询</param>
        /// <returns>OrderBuySellQtyQueryResponseVO包含此次请求中的返回数据</returns>
        public OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            // A null condition is rejected before any request is built, so OrderBuySellQtyQuery
            // can use it without its own check.
            if (orderBuySellQtyQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询下单参考量出错,参数为空");
                return null;
            }
            try
            {
                return OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询下单参考量失败：{0}", e.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 下单参考量查询(异步)
        /// </summary>
        /// <param name="waitCallback">异步回调</param>
        /// <param name="orderBuySellQtyQueryConditionVO">下单参考量查询</param>
        public void OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO, WaitCallback waitCallback)
        {
            // Both arguments are required; with either one null nothing is queued and the callback
            // is never called, so the caller gets no signal apart from the log.
            if (orderBuySellQtyQueryConditionVO == null || waitCallback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询下单参考量出错,参数为空");
                return;
            }
            // The condition and the caller's callback travel together in one WaitCallStateVO, the
            // single state object QueueUserWorkItem hands to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = waitCallback;
            waitCallStateVO.RequestCondition = orderBuySellQtyQueryConditionVO;
            WaitCallback waitCallStateVOCallBack = new WaitCallback(OrderBuySellQtyQueryCallback);
            // Returns at once; the query and the callback run later on a pool thread, not on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallStateVOCallBack, waitCallStateVO);
        }
        /// <summary>
        /// 下单参考量查询异步执行方法
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的下单参考量查询请求参数和回调数据</param>
        private void OrderBuySellQtyQueryCallback(Object o)
        {
            // An exception in the query or callback is caught and logged here,
            // so it does not go unhandled on the pool thread.
            try
            {
                // The state is always the WaitCallStateVO queued above, so the as cast gives a
                // non-null value here.
                WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
                OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO = (OrderBuySellQtyQueryConditionVO)waitCallStateVO.RequestCondition;
                OrderBuySellQtyQueryResponseVO orderBuySellQtyQueryResponseVO;
                try
                {
                    orderBuySellQtyQueryResponseVO = OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    orderBuySellQtyQueryResponseVO = null;
                }
                // The callback runs even when the query fails and then receives null; if the
                // callback itself throws, the outer catch logs it.
                waitCallStateVO.CallBack(orderBuySellQtyQueryResponseVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("异步查询下单参考量失败：{0}", e.Message.ToString()));
            }
        }
        /// <summary>
        /// 下单参考量查询的实际实现
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO">查询条件</param>
        /// <returns>OrderBuySellQtyQueryResponseVO包含此次请求中的返回数据</returns>
        private OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuery(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            // A logged-in user is required; with no current user nothing is sent.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("查询下单参考量出错,用户信息为空");
                return null;
            }
            OrderBuySellQtyQueryRequestVO request = new OrderBuySellQtyQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            request.BuySell = orderBuySellQtyQueryConditionVO.BuySell;
            request.CommodityID = orderBuySellQtyQueryConditionVO.CommodityID;
            request.Price = orderBuySellQtyQueryConditionVO.Price;
            // The "SaleTrader" entry of SaleCommunicates sends the request and returns the reply,
            // which is cast to the response type that matches this request.
            OrderBuySellQtyQueryResponseVO response = (OrderBuySellQtyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("查询下单参考量失败,返回的信息为空");
                return null;
            }
            // A negative RetCode marks an error result: it is recorded through SetRetMessage under
            // the "SaleTrader" key and logged, and null is returned instead of the reply.
            if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询下单参考量出错：{0}", response.Result.RetMessage.ToString()));
                return null;
            }
            return response;
        }
    }
}
