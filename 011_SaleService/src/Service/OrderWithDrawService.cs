/*
 * Withdraws one order by its order number, either synchronously or on a thread-pool worker. Both
 * entry points end in OrderWithDraw, which builds a request from the current user's ID and session
 * plus the order number. It sends that request over the "SaleTrader" channel from SaleMemoryData.
 * The sync path returns the response or null. The async path packs the condition and callback into
 * a WaitCallStateVO for OrderWithDrawState, which passes the response or null to the callback.
 */
using System;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleService.VO;
using System.Threading;

namespace SaleService.Service
{
    /// <summary>
    /// 委托撤单
    /// </summary>
    public class OrderWithDrawService
    {
        /// <summary>
        /// 撤单(同步)
        /// </summary>
        /// <param name="orderWithDrawCondition">撤单条件</param>
        public OrderWithDrawResponseVO OrderWithDrawBySync(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // A null condition, a missing user, a missing response and a caught exception all
            // return null, so the return value alone cannot tell them apart.
            if (orderWithDrawCondition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步撤单出错，参数值orderWithDrawCondition为空");
                return null;
            }

            try
            {
                // A null UserLogoedInfo makes OrderWithDraw throw NullReferenceException, which
                // the catch below turns into a logged null.
                OrderWithDrawResponseVO orderWithDrawResponse = OrderWithDraw(orderWithDrawCondition);
                return orderWithDrawResponse;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 撤单(异步)
        /// </summary>
        /// <param name="orderWithDrawCondition">撤单条件</param>
        /// <param name="callback">回调函数</param>
        public void OrderWithDrawByAsync(OrderWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            if (orderWithDrawCondition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步撤单出错，参数orderWithDrawCondition值为空");
                return;
            }

            // Checked here because otherwise the request would be sent first and the worker would
            // fail only when it tried to invoke the callback.
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步撤单出错，参数callback值为空");
                return;
            }
            
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = orderWithDrawCondition;
            WaitCallback waitCallback = OrderWithDrawState;
            // Returns at once; the callback later runs on a pool thread, not on the caller's
            // thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 回调OrderWithDraw方法
        /// </summary>
        /// <param name="o"></param>
        private void OrderWithDrawState(object o)
        {
            try
            {
                // A failed withdrawal is logged and the callback gets null.
                WaitCallStateVO state = (WaitCallStateVO)o;
                OrderWithDrawConditionVO orderWithDrawCondition = (OrderWithDrawConditionVO)state.RequestCondition;
                OrderWithDrawResponseVO orderWithDrawResponse;
                try
                {
                    orderWithDrawResponse = OrderWithDraw(orderWithDrawCondition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    orderWithDrawResponse = null;
                }
                // The callback gets the response as object and must cast it back; any exception it
                // throws falls to the outer catch and is only logged.
                state.CallBack(orderWithDrawResponse);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        private OrderWithDrawResponseVO OrderWithDraw(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if(userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("撤单查询出错，用户信息为空");
                return null;
            }

            OrderWithDrawRequestVO orderWithDrawRequest = new OrderWithDrawRequestVO();
            orderWithDrawRequest.UserID = userInfoVO.UserID;
            orderWithDrawRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            orderWithDrawRequest.OrderNo = orderWithDrawCondition.OrderNo;

            OrderWithDrawResponseVO orderWithDrawResponse = (OrderWithDrawResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(orderWithDrawRequest);
            if (orderWithDrawResponse == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("撤单出错，返回包为空");
            }
            else if (orderWithDrawResponse.Result.RetCode < 0)
            {
                // A negative RetCode is a failure: the result is stored via SetRetMessage under
                // "SaleTrader" and logged, but the response is still returned. So a response with
                // RetCode -1 reaches the caller, while a RetCode of 0 or more passes through
                // unlogged.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", orderWithDrawResponse.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("撤单失败:{0}", orderWithDrawResponse.Result.RetMessage.ToString()));
            }
            return orderWithDrawResponse;
        }
    }
}
