/*
 * Places an order with the trading server and, when the server accepts it, records the new order
 * in the cached OrderData list of the user data. OrderBySync runs on the caller's thread.
 * OrderByAsync packs the condition and callback into a WaitCallStateVO and queues OrderState on
 * the thread pool, which calls back with the reply. Both go through Order, which builds the
 * request from the condition plus the current user's ID and session and sends it over the
 * "SaleTrader" communicator. On a non-negative RetCode, Order merges one accepted-order entry into
 * OrderData via HandleOrderInfo, under the user data's SyncRoot lock.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleService.VO;
using SaleService.Enum;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleService.Service
{
    /// <summary>
    /// 委托服务
    /// </summary>
    public class OrderService
    {

        /// <summary>
        /// 委托同步方式
        /// </summary>
        /// <param name="orderConditionVO">委托条件</param>
        /// <returns>委托返回包</returns>
        public OrderResponseVO OrderBySync(OrderConditionVO orderConditionVO)
        {
            if (orderConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步下单出错，参数orderConditionVO值为空");
                // A null condition is logged and reported as null without reaching the server; no
                // exception is thrown.
                return null;
            }
            try
            {
                OrderResponseVO repVO = Order(orderConditionVO);
                return repVO;
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }

            // Null means either an exception or a failure that Order reported itself. A reply with
            // a negative RetCode is returned as is, so callers also have to check Result.RetCode.
            return null;
        }

        /// <summary>
        /// 委托异步方式
        /// </summary>
        /// <param name="orderConditionVO">委托条件</param>
        /// <param name="callBack">回调函数</param>
        public void OrderByAsync(OrderConditionVO orderConditionVO, System.Threading.WaitCallback callBack)
        {
            if (orderConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步下单出错，参数orderConditionVO值为空");
                // Bad arguments are logged and the method returns without queuing anything, so the
                // callback is never invoked.
                return;
            }
            if (callBack == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步下单出错，参数callBack值为空");
                return;
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callBack;
            stateVO.RequestCondition = orderConditionVO;
            System.Threading.WaitCallback call = new System.Threading.WaitCallback(OrderState);
            System.Threading.ThreadPool.QueueUserWorkItem(call, stateVO);
        }

        /// <summary>
        /// 异步委托状态
        /// </summary>
        /// <param name="o">参数</param>
        private void OrderState(object o)
        {
            // If the order throws, the error is logged and the callback is called with null;
            // if the callback throws, the error is only logged.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                OrderConditionVO reqVO = (OrderConditionVO)state.RequestCondition;
                OrderResponseVO repVO;
                try
                {
                    repVO = Order(reqVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    repVO = null;
                }
                state.CallBack(repVO);
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }
        }

        /// <summary>
        /// 委托处理
        /// </summary>
        /// <param name="orderConditionVO">委托条件</param>
        private OrderResponseVO Order(OrderConditionVO orderConditionVO)
        {
            // The user and session come from the shared logged-in user record, not from the
            // condition.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("下单出错，用户信息为空");
                return null;
            }
            OrderRequestVO reqVO = new OrderRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.BuySell = orderConditionVO.BuySell;
            reqVO.CommodityID = orderConditionVO.CommodityID;
            reqVO.OrderPrice = orderConditionVO.Price;
            reqVO.OrderType = orderConditionVO.OrderType;
            reqVO.OrderQuantity = orderConditionVO.Quantity;
            reqVO.TimeConsuming = orderConditionVO.TimeConsuming;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.PendingNO = orderConditionVO.PendingNO;
            // The reply is returned even when RetCode is negative. Null comes back only for a
            // missing user or a missing reply.
            OrderResponseVO repVO = (OrderResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(reqVO);
            if (repVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("下单出错，返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", repVO.Result);
                // Only RetMessage goes into this log line; the numeric RetCode is not included.
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("下单出错:{0}", repVO.Result.RetMessage.ToString()));
            }
            else
            {
                // Builds the local entry from the caller's condition plus the server's order
                // number and time. For Quantity 5, the entry has OrderQuantity 5 and BalanceQty 5,
                // status EOrderState.已接收 and an empty WithdrawTime.
                List<OrderResultCollectionVO> repOrderInfoList = new List<OrderResultCollectionVO>();
                OrderResultCollectionVO repOrderInfo = new OrderResultCollectionVO();
                repOrderInfo.BalanceQty = orderConditionVO.Quantity;
                repOrderInfo.BSFlag = orderConditionVO.BuySell;
                repOrderInfo.CommodityID = orderConditionVO.CommodityID;
                // The server's OrderNO string is converted to long by StrToLong. HandleOrderInfo
                // matches cached entries on this number.
                repOrderInfo.OrderNo = UtilCommon.ConvertType.StrToLong(repVO.Result.OrderNO);
                repOrderInfo.OrderPrice = orderConditionVO.Price;
                repOrderInfo.OrderType = orderConditionVO.OrderType;
                repOrderInfo.OrderQuantity = orderConditionVO.Quantity;
                repOrderInfo.OrderTime = repVO.Result.OrderTime;
                repOrderInfo.Status = (short)EOrderState.已接收;
                repOrderInfo.WithdrawTime = string.Empty;
                repOrderInfoList.Add(repOrderInfo);
                UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
                if (userData == null)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("委托查询出错，内存中没有用户数据");
                    // Without cached user data the accepted order is not recorded, but the caller
                    // still gets the server's reply.
                    return repVO;
                }
                // HandleOrderInfo reads, adds to and replaces the shared OrderData list, so the
                // whole merge runs under the lock on HtDataInfo.SyncRoot.
                lock (userData.HtDataInfo.SyncRoot)
                {
                    HandleOrderInfo(userData, repOrderInfoList);
                }
            }
            return repVO;
        }

        /// <summary>
        /// 处理委托查询中的委托返回数据
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repOrderInfoList">交易返回包中的委托信息</param>
        /// <returns>用户数据中最新的委托信息</returns>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // Merges incoming entries into the cached OrderData list by OrderNo and is called with
            // the SyncRoot lock held. For example, cached [101, 102] with incoming [102', 103]
            // gives [101, 102', 103]: 102' replaces 102 at its position and 103 is appended.
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            // Creates an empty OrderData list on first use, so the cast below always has a list to
            // read.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            orderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            if (orderInfoList.Count > 0)
            {
                // Consumes the incoming list from the front, so the caller's list is empty
                // afterwards. If the incoming list holds a duplicate OrderNo, the last entry with
                // that number is the one kept.
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO repOrderInfoNode = repOrderInfoList[0];
                    bool existFlag = false;
                    for (int i = 0; i < orderInfoList.Count; i++)
                    {
                        if (repOrderInfoNode.OrderNo == orderInfoList[i].OrderNo)
                        {
                            orderInfoList[i] = repOrderInfoNode;
                            existFlag = true;
                            break;
                        }
                    }
                    if (!existFlag)
                    {
                        orderInfoList.Add(repOrderInfoNode);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else if (repOrderInfoList.Count > 0)
            {
                // With an empty cache, the incoming list object itself becomes the cached list
                // rather than a copy.
                orderInfoList = repOrderInfoList;
            }
            else
            {
                // When both lists are empty, the method returns null and leaves the empty list
                // created above in the cache.
                return null;
            }
            // In the merge case this stores the same list object again. In the empty-cache case it
            // is what puts the incoming list into the cache.
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
            return orderInfoList;
        }

    }
}
