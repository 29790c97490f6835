/*
 * Places orders through the IssueTrader channel. When the server accepts an order, it is recorded
 * in the same cached order list that OrderQueryService keeps in the user data under the OrderData
 * key. OrderBySync runs on the caller's thread and returns the reply; OrderByAsync queues the work
 * on the thread pool and passes the reply, or null, to the callback. The cache update takes the
 * user data's SyncRoot lock shared with the query service and its file writer, and merges by order
 * number the same way the query does.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.Enum;
using IssueService.VO;
using SYSCommon.VO.CommonVO;
using UtilCommon;
namespace IssueService.Service
{
    /// <summary>
    /// 委托类
    /// </summary>
    public class OrderService
    {
        /// <summary>
        /// 同步委托,返回下单信息
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        public IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.OrderResponseVO OrderBySync(IssueService.VO.OrderConditionVO orderConditionVO)
        {
            // A null condition is rejected before any request is made; exceptions from Order are
            // logged and turned into null.
            if (orderConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步下单出错，参数orderConditionVO值为空");
                return null;
            }
            try
            {
                OrderResponseVO orderRepVO = this.Order(orderConditionVO);
                return orderRepVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步委托，返回状态
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <param name="callBack"></param>
        public void OrderByAsync(IssueService.VO.OrderConditionVO orderConditionVO, WaitCallback callBack)
        {
            if (orderConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步下单出错，参数orderConditionVO值为空");
                return;
            }
            // Both arguments are checked up front because the pool thread has no caller to report
            // to.
            if (callBack == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步下单出错，参数callBack值为空");
                return;
            }
            // The condition and the callback travel together in the state object, and OrderState
            // unpacks them on the pool thread.
            WaitCallStateVO waitCall = new WaitCallStateVO();
            waitCall.CallBack = callBack;
            waitCall.RequestCondition = orderConditionVO;
            WaitCallback waitCallback = new WaitCallback(this.OrderState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCall);
        }

        /// <summary>
        /// 异步委托线程
        /// </summary>
        /// <param name="o"></param>
        private void OrderState(object o)
        {
            try
            {
                // The outer catch covers the casts of the state and the condition and any
                // exception thrown by the callback.
                WaitCallStateVO waitCall = (WaitCallStateVO)o;
                OrderConditionVO orderCondition = (OrderConditionVO)waitCall.RequestCondition;
                OrderResponseVO orderRepVO;
                try
                {
                    orderRepVO = this.Order(orderCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    orderRepVO = null;
                }
                // If Order throws, the exception is logged and the callback is invoked with null.
                waitCall.CallBack(orderRepVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 下单实现
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        private OrderResponseVO Order(OrderConditionVO orderConditionVO)
        {
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("下单出错，用户信息为空");
                return null;
            }
            // The request combines the caller's side, commodity, price, quantity and TimeConsuming
            // with the logged-in user's ID and session.
            OrderRequestVO orderReqVO = new OrderRequestVO();
            orderReqVO.UserID = userInfo.UserID;
            orderReqVO.BuySell = orderConditionVO.BuySell;
            orderReqVO.CommodityID = orderConditionVO.CommodityID;
            orderReqVO.OrderPrice = orderConditionVO.Price;
            orderReqVO.OrderQuantity = orderConditionVO.Quantity;
            orderReqVO.TimeConsuming = orderConditionVO.TimeConsuming;
            orderReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            OrderResponseVO orderRepVO = (OrderResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(orderReqVO);
            // A null reply or a negative RetCode is logged and returned as is, so callers must
            // check both; only a non-negative code updates the cache.
            if (orderRepVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("下单出错，返回包为空");
            }
            else if (orderRepVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", orderRepVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("下单出错:{0}", orderRepVO.Result.RetMessage.ToString()));
            }
            else
            {   
                // The cache entry is built from the condition values plus the order number and
                // time from the reply. BalanceQty starts at the full quantity and Status is set to
                // 1, and a later query returning the same OrderNo replaces this entry.
                List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();

                OrderResultCollectionVO orderInfo = new OrderResultCollectionVO();
                orderInfo.BalanceQty = orderConditionVO.Quantity;
                orderInfo.BSFlag = orderConditionVO.BuySell;
                orderInfo.CommodityID = orderConditionVO.CommodityID;
                orderInfo.OrderNo = ConvertType.StrToLong(orderRepVO.Result.OrderNO);
                orderInfo.OrderPrice = orderConditionVO.Price;
                orderInfo.OrderQuantity = orderConditionVO.Quantity;
                orderInfo.OrderTime = orderRepVO.Result.OrderTime;
                orderInfo.Status = 1;
                orderInfo.WithdrawTime = string.Empty;
                orderInfoList.Add(orderInfo);
                UserDataVO userDataInfo = IssueMemoryData.GetInstance().GetUserDataInfo();
                if (userDataInfo == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                    // The server has accepted the order at this point, so the reply is returned
                    // even when user data is missing and the cache cannot be updated.
                    return orderRepVO;
                }
                // The list returned by HandleOrderInfo is not used here; the lock keeps this merge
                // from overlapping the query merge and the file writer.
                lock (userDataInfo.HtDataInfo.SyncRoot)
                {
                    this.HandleOrderInfo(userDataInfo, orderInfoList);
                }
            }
            return orderRepVO;
        }

        /// <summary>
        /// 处理订单数据
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="repOrderInfoList"></param>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // This is the same merge as in OrderQueryService, except that it sets no flag for that
            // service's file writer, so a placed order does not by itself cause the local file to
            // be rewritten.
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            orderList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];

            #region 把查询到的委托信息整理到缓存中
            // Each new entry replaces the cached order with the same OrderNo or is appended; for
            // example, cache [1001] plus new order 1002 gives [1001, 1002]. The one-entry list is
            // emptied as it is consumed.
            if (orderList.Count > 0)
            {
                //缓存中如果有处理结果数据
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO repOrderInfo = repOrderInfoList[0];
                    bool isContainsOrderItem = false;

                    for (int i = 0; i < orderList.Count; i++)
                    {
                        if (repOrderInfo.OrderNo == orderList[i].OrderNo)
                        {
                            orderList[i] = repOrderInfo;
                            isContainsOrderItem = true;
                            break;
                        }
                    }
                    if (!isContainsOrderItem)
                    {
                        orderList.Add(repOrderInfo);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else if (repOrderInfoList.Count > 0)
            {
                // With an empty cache, the one-entry list built in Order becomes the cached list
                // itself.
                orderList = repOrderInfoList;
            }
            else
            {
                // Order always passes one entry, so this null return comes only from empty input.
                return null;
            }
            #endregion
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderList;
            return orderList;
        }
    }
}
