/*
 * Submits one or more orders for the current user over the "IssueTrader" connection, sending one
 * request per order. Each accepted order is recorded in the per-user order cache under the
 * OrderData key. OrderBySync runs this on the caller's thread, while OrderByAsync queues it on the
 * thread pool and passes the response list to a WaitCallback. Order collects one response,
 * possibly null, per input and builds a cache row for each accepted order. It then merges those
 * rows into the cache by order number while holding the lock on HtDataInfo.SyncRoot.
 */
using System;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using UtilCommon;
using IssueService.Enum;

namespace IssueService.Service
{
    public class OrderPreService
    {
        /// <summary>
        /// 下单
        /// </summary>
        public List<OrderResponseVO> OrderBySync(List<OrderConditionVO> orderConditionVO)
        {
            // Null input throws ArgumentException to the caller, while failures inside Order are
            // logged and give an empty list.
            if (orderConditionVO == null)
            {
                throw new ArgumentException("同步下单出错，参数orderConditionVO值为空");
            }

            try
            {
                List<OrderResponseVO> orderResponseVO = this.Order(orderConditionVO);
                return orderResponseVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                // When Order throws partway through the batch, the responses gathered so far are
                // lost and the caller gets an empty list, even though some orders may already have
                // been sent.
                return new List<OrderResponseVO>();
            }
        }

        /// <summary>
        /// 异步下单
        /// </summary>
        public void OrderByAsync(List<OrderConditionVO> orderConditionVO, System.Threading.WaitCallback callBack)
        {
            // Both arguments are checked before queuing and throw on the caller's thread, so the
            // worker always gets a complete state object.
            if (orderConditionVO == null)
            {
                throw new ArgumentException("异步下单出错，参数orderConditionVO值为空");
            }

            if (callBack == null)
            {
                throw new ArgumentException("异步下单出错，参数callBack值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            waitCallState.RequestCondition = orderConditionVO;
            System.Threading.WaitCallback threadCallback = new System.Threading.WaitCallback(OrderState);
            System.Threading.ThreadPool.QueueUserWorkItem(threadCallback, waitCallState);
        }

        private void OrderState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单出错，参数为空");
            }

            try
            {
                // The cast and the callback call share the outer try, so an exception from the
                // callback is logged here and not rethrown on the pool thread.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;

                //请求数据处理
                List<OrderConditionVO> reqOrderInfoList = (List<OrderConditionVO>)waitCallState.RequestCondition;
                List<OrderResponseVO> repOrderReponseVO;
                try
                {
                    repOrderReponseVO = this.Order(reqOrderInfoList);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    // A failed Order reaches the callback as an empty list, the same result
                    // OrderBySync returns.
                    repOrderReponseVO = new List<OrderResponseVO>();
                }
                waitCallState.CallBack.Invoke(repOrderReponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }


        private List<OrderResponseVO> Order(List<OrderConditionVO> orderConditionVO)
        {
            // Without current user info the whole batch is rejected before any order is sent;
            // OrderBySync and OrderState catch this exception.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("下单出错，用户信息为空");
            }

            List<OrderResponseVO> rtnRepOrderInfoList = new List<OrderResponseVO>();

            // One request object is reused for every order. User and session are set once here,
            // and the per-order fields are overwritten at the top of each pass, so each send uses
            // the current order's values.
            OrderRequestVO reqOrderInfo = new OrderRequestVO();
            reqOrderInfo.UserID = userInfo.UserID;
            reqOrderInfo.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<OrderResultCollectionVO> orderResultCollectionVOList = new List<OrderResultCollectionVO>();
            foreach (OrderConditionVO tempReqOrderInfo in orderConditionVO)
            {
                reqOrderInfo.BuySell = tempReqOrderInfo.BuySell;
                reqOrderInfo.CommodityID = tempReqOrderInfo.CommodityID;
                reqOrderInfo.OrderPrice = tempReqOrderInfo.Price;
                reqOrderInfo.OrderQuantity = tempReqOrderInfo.Quantity;
                reqOrderInfo.TimeConsuming = tempReqOrderInfo.TimeConsuming;

                // Each order is a separate blocking round trip, and a failed order does not stop
                // the loop, so later orders are still sent.
                OrderResponseVO repOrderInfo = (OrderResponseVO)IssueMemoryData.GetInstance().
                    IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqOrderInfo);

                if (repOrderInfo == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("下单出错，返回包为空");
                }
                else if (repOrderInfo.Result .RetCode <0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader",  repOrderInfo.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("下单出错:{0}", repOrderInfo.Result.RetMessage.ToString()));
                }
                else
                {
                    //记录下提交订单信息
                    OrderResultCollectionVO orderResultCollectionVO = new OrderResultCollectionVO();
                    // An accepted order is cached as fully open: BalanceQty equals the ordered
                    // quantity, the status is Accepted, WithdrawTime is empty, and OrderNo is the
                    // reply's OrderNO converted with ConvertType.StrToLong.
                    orderResultCollectionVO.BalanceQty = tempReqOrderInfo.Quantity;
                    orderResultCollectionVO.BSFlag = tempReqOrderInfo.BuySell;
                    orderResultCollectionVO.CommodityID = tempReqOrderInfo.CommodityID;
                    orderResultCollectionVO.OrderNo = ConvertType.StrToLong(repOrderInfo.Result.OrderNO);
                    orderResultCollectionVO.OrderPrice = tempReqOrderInfo.Price;
                    orderResultCollectionVO.OrderQuantity = tempReqOrderInfo.Quantity;
                    orderResultCollectionVO.OrderTime = repOrderInfo.Result.OrderTime;
                    orderResultCollectionVO.Status = (short)EOrderStatus.Accepted;
                    orderResultCollectionVO.WithdrawTime = string.Empty;
                    orderResultCollectionVOList.Add(orderResultCollectionVO);
                }
                // Every input adds one entry, null when no reply came, so the responses line up by
                // index with orderConditionVO.
                rtnRepOrderInfoList.Add(repOrderInfo);
            }


            // User data is checked only after all orders are sent. If it is missing, the
            // responses are returned without updating the cache.
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return rtnRepOrderInfoList;
            }

            //委托数据处理
            lock (userData.HtDataInfo.SyncRoot)
            {
                // The merge runs under HtDataInfo.SyncRoot, so any other code that locks the same
                // root never sees the order list half-updated.
                this.HandleOrderInfo(userData, orderResultCollectionVOList);
            }

            return rtnRepOrderInfoList;
        }

        /// <summary>
        /// 处理当前用户委托数据
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="repOrderInfoList"></param>
        /// <returns></returns>
        private List<OrderResultCollectionVO> HandleOrderInfo(
            UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            List<OrderResultCollectionVO> tempOrderInfoList = new List<OrderResultCollectionVO>();

            // Creates the OrderData entry on first use so the cast below always finds a list.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData .ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }

            tempOrderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData .ToString()];

            // With cached orders present, each new row replaces the cached row with the same
            // OrderNo or is appended, and the input list is drained from the front. Example: a
            // cache of [#1, #2] and new rows [#2', #3] give [#1, #2', #3], and the input ends
            // empty.
            if (tempOrderInfoList.Count > 0)
            {

                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO orderResultCollectionVO = repOrderInfoList[0];

                    bool BFind = false;

                    for (int iLoop = 0; iLoop < tempOrderInfoList.Count; iLoop++)
                    {
                        if (orderResultCollectionVO.OrderNo == tempOrderInfoList[iLoop].OrderNo)
                        {
                            tempOrderInfoList[iLoop] = orderResultCollectionVO;
                            BFind = true;
                            break;
                        }
                    }

                    if (!BFind)
                    {
                        tempOrderInfoList.Add(orderResultCollectionVO);
                    }

                    repOrderInfoList.RemoveAt(0);
                }
            }
            else if (repOrderInfoList.Count > 0)
            {
                // With an empty cache the new list object itself becomes the cache.
                tempOrderInfoList = repOrderInfoList;
            }
            else
            {
                // If both lists are empty, the empty cached list stays in place and null is
                // returned; Order ignores the return value.
                return null;
            }

            userData.HtDataInfo[EUserDataName.OrderData .ToString()] = tempOrderInfoList;
            return tempOrderInfoList;
        }
    }
}
