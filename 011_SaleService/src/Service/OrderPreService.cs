/*
 * Places orders with the server, one request per OrderConditionVO, and merges each accepted order
 * into the per-user order cache. OrderBySync blocks and returns the responses. OrderByAsync wraps
 * the list and callback in a WaitCallStateVO and queues OrderState, which calls the same private
 * Order and hands its result to the callback on a pool thread. Order sends every request first.
 * Then, holding the lock on the user data's HtDataInfo.SyncRoot, it passes the accepted orders to
 * HandleOrderInfo, which replaces cached entries that have the same order number and appends the
 * rest under the OrderData key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.VO;
using SaleService;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using SaleService.Enum;
using UtilCommon;

namespace SaleService.Service
{
    /// <summary>
    /// 下单操作服务类
    /// </summary>
    public class OrderPreService
    {
        #region  同步下单
        /// <summary>
        /// 同步下单 
        /// </summary>
        /// <param name="orderConditionVO">下单条件</param>
        /// <returns>返回包（此函数可能耗时较大）</returns>
        /// <exception cref="ArgumentException">参数orderConditionVO为空时抛出</exception>
        public List<OrderResponseVO> OrderBySync(List<OrderConditionVO> orderConditionVO)
        {
            if (orderConditionVO == null)
            {
                // Only null input throws; an empty list is valid and sends no orders.
                throw new ArgumentException("同步下单出错，参数orderConditionVO值为空");
            }

            try
            {
                // 同步方式调用下单函数
                List<OrderResponseVO> retValue = this.Order(orderConditionVO);
                return retValue;
            }
            catch (Exception ex)
            {
                // 记录日志并处理异常
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                // Errors after the argument check, such as missing user info, are logged and
                // reported as an empty list.
                return new List<OrderResponseVO>();
            }
        }
        #endregion

        #region 异步下单

        /// <summary>
        /// 异步下单 
        /// </summary>
        /// <param name="orderConditionVO">下单条件</param>
        /// <param name="callBack">用于接收响应包</param>
        /// <exception cref="ArgumentException">参数orderConditionVO或callBack值为空时抛出</exception>
        public void OrderByAsync(List<OrderConditionVO> orderConditionVO, WaitCallback callBack)
        {
            if (orderConditionVO == null)
            {
                throw new ArgumentException("异步下单出错，参数orderConditionVO值为空");
            }

            if (callBack == null)
            {
                throw new ArgumentException("异步下单出错，参数callBack值为空");
            }

            // 将回调函数和请求参数封装到WaitCallStateVO后放入ThreadPool
            WaitCallStateVO requestState = new WaitCallStateVO();
            requestState.CallBack = callBack;
            requestState.RequestCondition = orderConditionVO;
            // The method returns once the work item is queued; the orders are sent later on a pool
            // thread.
            WaitCallback asyncCallBack = new WaitCallback(this.OrderState);

            // 异步处理请求
            ThreadPool.QueueUserWorkItem(asyncCallBack, requestState);
        }

        /// <summary>
        /// 异步下单的线程池处理函数
        /// </summary>
        /// <param name="o">封装了请求参数和回调函数的WaitCallStateVO</param>
        private void OrderState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单出错，参数为空");
            }

            // The outer try catches a failed cast and any exception thrown by the caller's
            // callback, and only logs it.
            try
            {
                // 从保存在WaitCallStateVO的请求参数和回调函数来调用同步下单函数
                WaitCallStateVO requestState = (WaitCallStateVO)o;
                List<OrderConditionVO> orderConditionVO = (List<OrderConditionVO>)requestState.RequestCondition;
                List<OrderResponseVO> retValue;
                try
                {
                    retValue = this.Order(orderConditionVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    // A failed Order call still invokes the callback, with an empty list;
                    // responses gathered before the failure are not passed on.
                    retValue = new List<OrderResponseVO>();
                }
                // The callback runs on the pool thread and gets the same list the synchronous call
                // would return, which may be null, or an empty list if the order throws.
                requestState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                // 记录日志并处理异常
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 向服务器发送下单请求，记录请求结果
        /// </summary>
        /// <param name="orderConditionVO">下单条件结构</param>
        /// <returns>服务器返回的下单结果记录集合表</returns>
        private List<OrderResponseVO> Order(List<OrderConditionVO> orderConditionVO)
        {
            // Missing user info throws before any request is sent, so no order is placed.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("下单出错，用户信息为空");
            }

            List<OrderResponseVO> orderResponseVO = new List<OrderResponseVO>();

            // 填写请求条件结构
            OrderRequestVO request = new OrderRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            // Collects only the orders the server accepted, as cache records; HandleOrderInfo
            // empties this list when the cache already holds orders.
            List<OrderResultCollectionVO> orderInfo = new List<OrderResultCollectionVO>();

            // 循环下单
            foreach (OrderConditionVO orderCondition in orderConditionVO)   //循环开始
            {
                request.BuySell = orderCondition.BuySell;
                request.CommodityID = orderCondition.CommodityID;
                request.OrderPrice = orderCondition.Price;
                request.OrderQuantity = orderCondition.Quantity;

                // 向服务器发送请求，获取返回包
                OrderResponseVO orderOneResponse
                    = (OrderResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request);
                // A null response is logged but still added below, so a normal return has one
                // entry per condition and callers must allow for null entries.
                if (orderOneResponse == null)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("下单出错，返回包为空");
                }
                else if (orderOneResponse.Result.RetCode < 0)
                {
                    // 对返回包扔进消息池再输出日志
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", orderOneResponse.Result);  // 扔消息池
                    // A rejected order is reported only through the "SaleTrader" message store and
                    // the log; it gets no cache record.
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("下单出错:{0}",orderOneResponse.Result.RetMessage.ToString()));
                }
                else
                {
                    // 根据返回包记录委托信息
                    OrderResultCollectionVO orderInfoTemp = new OrderResultCollectionVO();
                    // A new order starts unfilled: BalanceQty equals OrderQuantity, the status is
                    // Waiting and there is no withdraw time. Price, side and commodity come from
                    // the condition; the order number, parsed by ConvertType.StrToLong, and the
                    // order time come from the server result.
                    orderInfoTemp.BalanceQty = orderCondition.Quantity;
                    orderInfoTemp.BSFlag = orderCondition.BuySell;
                    orderInfoTemp.CommodityID = orderCondition.CommodityID;
                    orderInfoTemp.OrderNo = ConvertType.StrToLong(orderOneResponse.Result.OrderNO);
                    orderInfoTemp.OrderPrice = orderCondition.Price;
                    orderInfoTemp.OrderQuantity = orderCondition.Quantity;
                    orderInfoTemp.OrderTime = orderOneResponse.Result.OrderTime;
                    orderInfoTemp.Status = (short)DataTableEnum.OrderDataStatus.Waiting;
                    orderInfoTemp.WithdrawTime = string.Empty;
                    orderInfo.Add(orderInfoTemp);
                }

                orderResponseVO.Add(orderOneResponse);
            }   // 下单循环结束

            // 处理下单返回包
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            // If the user data is missing, the orders already accepted by the server are
            // returned but not cached.
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("委托查询出错，内存中没有用户数据");
                return orderResponseVO;
            }
            // The returned list is ignored; HandleOrderInfo updates the cache in place, under the
            // user data's lock, which the other order services take too.
            lock (userData.HtDataInfo.SyncRoot)
            {
                this.HandleOrderInfo(userData, orderInfo);
            }
            return orderResponseVO;
        }

        /// <summary>
        /// 处理服务器返回的下单结果数据
        /// </summary>
        /// <param name="userData">内存中的用户数据结构</param>
        /// <param name="repOrderInfoList">返回的下单结果数据</param>
        /// <returns>用于存储内存中下单结果数据的引用列表</returns>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // 处理委托订单数据
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            // Creates the OrderData entry on first use so that the cast below finds a list; this
            // runs inside the caller's lock.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }

            orderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            OrderResultCollectionVO orderInfoTemp = new OrderResultCollectionVO();
            bool isExist;
            // There are two paths. With a non-empty cache, each new record is merged by OrderNo;
            // with an empty cache, the new list itself becomes the cache entry.
            if (orderInfoList.Count > 0)
            {
                // Consumes repOrderInfoList from the front, so the caller's list is empty
                // afterwards. Example: a cache of [101, 102] and new records [102, 103] replace
                // the cached 102 with the new record and append 103, giving [101, 102, 103].
                while (repOrderInfoList.Count > 0)
                {
                    orderInfoTemp = repOrderInfoList[0];
                    isExist = false;
                    for (int j = 0; j < orderInfoList.Count; j++)
                    {
                        // Only the first cached entry with a matching OrderNo is replaced. If the
                        // new list repeats an order number, the later record overwrites the
                        // earlier one.
                        if (orderInfoTemp.OrderNo == orderInfoList[j].OrderNo)
                        {
                            orderInfoList[j] = orderInfoTemp;
                            isExist = true;                            
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        orderInfoList.Add(orderInfoTemp);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repOrderInfoList.Count > 0)
                {
                    // The cache now refers to the same list object that Order built, not a copy,
                    // so later merges modify that list.
                    orderInfoList = repOrderInfoList;
                }
                else
                {
                    // There is nothing to store: the empty list created above stays in the cache
                    // and null is returned.
                    return null;
                }
            }

            // In the merge path this writes back the list that is already stored; it only changes
            // the entry when the new list replaced an empty cache.
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
            return orderInfoList;
        }
        #endregion
    }
}
