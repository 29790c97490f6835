/*
 * Withdraws an order by its number through the IssueTrader channel, either on the caller's thread
 * or on a thread-pool thread that hands the reply to a callback. Both paths end in OrderWithDraw,
 * which builds the request from the logged-in user's ID and session. It returns the server reply
 * whether that reply reports success or failure. Unlike placing an order, a withdrawal here leaves
 * the cached order list untouched.
 */
using System;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueService.VO;
using SYSCommon.VO.CommonVO;
namespace IssueService.Service
{
    /// <summary>
    /// 委托撤单类
    /// </summary>
    public class OrderWithDrawService
    {
        /// <summary>
        /// 同步撤单,返回撤单信息
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        public IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.OrderWithDrawResponseVO OrderWithDrawBySync(IssueService.VO.OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // A null condition returns null before any request; exceptions from OrderWithDraw are
            // logged and also give null, so null covers both cases.
            if (orderWithDrawCondition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤单出错，参数值orderWithDrawCondition为空");
                return null;
            }
            try
            {
                OrderWithDrawResponseVO orderWithDrawRepVO = this.OrderWithDraw(orderWithDrawCondition);
                return orderWithDrawRepVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步撤单，返回撤单状态
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <param name="callback"></param>
        public void OrderWithDrawByAsync(IssueService.VO.OrderWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            // The arguments are checked on the calling thread, because nothing on the pool thread
            // could report a missing callback to the caller.
            if (orderWithDrawCondition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤单出错，参数orderWithDrawCondition值为空");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤单出错，参数callback值为空");
                return;
            }
            // The condition rides to the pool thread in the state object, alongside the callback.
            WaitCallStateVO waitCall = new WaitCallStateVO();
            waitCall.CallBack = callback;
            waitCall.RequestCondition = orderWithDrawCondition;
            WaitCallback waitCallback = new WaitCallback(this.OrderWithDrawState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCall);
        }

        /// <summary>
        /// 异步委托撤单线程
        /// </summary>
        /// <param name="o"></param>
        private void OrderWithDrawState(object o)
        {
            // The outer catch covers the casts of the state and the condition and any exception
            // thrown by the callback, which is logged and not rethrown.
            try
            {
                WaitCallStateVO waitCall = (WaitCallStateVO)o;
                OrderWithDrawConditionVO orderWithDrawCondition = (OrderWithDrawConditionVO)waitCall.RequestCondition;
                OrderWithDrawResponseVO orderWithDrawRepVO;
                try
                {
                    orderWithDrawRepVO = this.OrderWithDraw(orderWithDrawCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    orderWithDrawRepVO = null;
                }
                // If OrderWithDraw throws, the callback still runs and receives null.
                waitCall.CallBack(orderWithDrawRepVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 委托撤单实现
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        private OrderWithDrawResponseVO OrderWithDraw(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // Without a logged-in user no request is sent; the session ID comes from the user's
            // login data.
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤单查询出错，用户信息为空");
                return null;
            }
            OrderWithDrawRequestVO OrderWithDrawReqVO = new OrderWithDrawRequestVO();
            OrderWithDrawReqVO.UserID = userInfo.UserID;
            OrderWithDrawReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The order number is passed through as given; it is not checked against the cached
            // orders.
            OrderWithDrawReqVO.OrderNo = orderWithDrawCondition.OrderNo;
            OrderWithDrawResponseVO OrderWithDrawRepVO = (OrderWithDrawResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(OrderWithDrawReqVO);
            // A null reply is only logged, while a negative RetCode is also stored through
            // SetRetMessage. Both are returned unchanged, so the caller must check for null and
            // for a RetCode below zero.
            if (OrderWithDrawRepVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤单出错，返回包为空");
            }
            else if (OrderWithDrawRepVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", OrderWithDrawRepVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤单失败:{0}", OrderWithDrawRepVO.Result.RetMessage.ToString()));
            }
            return OrderWithDrawRepVO;
        }
    }
}
