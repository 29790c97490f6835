/*
 * Asks the "IssueTrader" connection for the order reference quantity for the current user, using a
 * commodity, a side and a price. One OrderBuySellQtyQuerySync overload blocks and returns the
 * response. The other takes a WaitCallback, queues the same query on the thread pool and passes
 * the response to that callback. Both go through OrderBuySellQtyQuery, which returns null for
 * missing user info, a null reply or a negative RetCode, and nothing is cached.
 */
using System;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using SYSCommon;

namespace IssueService.Service
{
    public class OrderBuySellQtyQueryService
    {
        /// <summary>
        /// 同步查询下单参考量
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO"></param>
        /// <returns></returns>
        public OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            // A null condition and every failed query both return null; exceptions are logged, not
            // thrown.
            if (orderBuySellQtyQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询下单参考量出错,参数为空");
                return null;
            }

            try
            {
                return this.OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询下单参考量失败：{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询下单参考量
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO"></param>
        /// <param name="waitCallback"></param>
        public void OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO,
            System.Threading.WaitCallback waitCallback)
        {
            // This overload returns at once. Its arguments are checked on the caller's thread, and
            // the query runs later on a thread-pool thread.
            if (orderBuySellQtyQueryConditionVO == null || waitCallback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询下单参考量出错,参数为空");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = waitCallback;
            waitCallStateVO.RequestCondition = orderBuySellQtyQueryConditionVO;
            System.Threading.WaitCallback callback = new System.Threading.WaitCallback(OrderBuySellQtyQueryCallback);
            System.Threading.ThreadPool.QueueUserWorkItem(callback, waitCallStateVO);
        }

        /// <summary>
        /// Exceptions from the query or the callback are logged on the thread-pool thread; a failed
        /// query is passed to the callback as null.
        /// </summary>
        private void OrderBuySellQtyQueryCallback(object o)
        {
            // The state is the WaitCallStateVO built by the callback overload; its
            // RequestCondition is cast back to the condition type.
            WaitCallStateVO stateVO = o as WaitCallStateVO;
            OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO =
                (OrderBuySellQtyQueryConditionVO)stateVO.RequestCondition;
            // response stays null when the query throws, so the callback still runs and sees null
            // for every kind of failure.
            OrderBuySellQtyQueryResponseVO response = null;
            try
            {
                response = this.OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("异步查询下单参考量失败：{0}", e.Message.ToString()));
            }
            try
            {
                // The callback runs in its own try so that an exception it throws is logged
                // separately from query failures.
                stateVO.CallBack.Invoke(response);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("异步查询下单参考量回调出错：{0}", e.Message.ToString()));
            }
        }

        /// <summary>
        /// 下单参考量查询处理
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO"></param>
        private OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuery(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询下单参考量出错,用户信息为空");
                return null;
            }

            // The request carries the current user's ID and session along with the condition's
            // side, commodity and price.
            OrderBuySellQtyQueryRequestVO reqOrderBuySellQtyQueryVO = new OrderBuySellQtyQueryRequestVO();
            reqOrderBuySellQtyQueryVO.UserID = userInfo.UserID;
            reqOrderBuySellQtyQueryVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            reqOrderBuySellQtyQueryVO.BuySell = orderBuySellQtyQueryConditionVO.BuySell;
            reqOrderBuySellQtyQueryVO.CommodityID = orderBuySellQtyQueryConditionVO.CommodityID;
            reqOrderBuySellQtyQueryVO.Price = orderBuySellQtyQueryConditionVO.Price;

            OrderBuySellQtyQueryResponseVO repOrderBuySellQtyQueryVO = (OrderBuySellQtyQueryResponseVO)
                IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqOrderBuySellQtyQueryVO);

            if (repOrderBuySellQtyQueryVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询下单参考量失败,返回的信息为空");
                return null;
            }

            // A negative RetCode is recorded with SetRetMessage under "IssueTrader" and logged,
            // and the caller gets null instead of the error reply.
            if (repOrderBuySellQtyQueryVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repOrderBuySellQtyQueryVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询下单参考量出错：{0}", 
                    repOrderBuySellQtyQueryVO.Result.RetMessage.ToString()));
                return null;
            }

            // Any RetCode of zero or more counts as success, and the whole response VO goes back
            // unchanged.
            return repOrderBuySellQtyQueryVO;
        }

    }
}
