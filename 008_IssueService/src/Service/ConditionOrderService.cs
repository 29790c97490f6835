/*
 * Places a condition order on the trade server through the "IssueTrader" communicator and returns
 * the server's full response object, either synchronously or through a callback on a pool thread.
 * Each order field is copied from the caller's condition into the request, alongside the current
 * user's ID and session ID. The private method throws on a missing user, a missing response or a
 * negative return code. Both public paths log the exception and supply a new, empty
 * ConditionOrderResponseVO in place of the server's response. Null arguments throw
 * ArgumentException on the caller's thread.
 */
using System;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using SYSCommon;

namespace IssueService.Service

{
    /// <summary>
    /// 条件下单服务类
    /// </summary>
    public class ConditionOrderService
    {
        /// <summary>
        /// 同步条件下单信息
        /// </summary>
        /// <param name="conditionOrderConditionVO">查询条件</param>
        /// <returns>条件下单结果集.</returns>
        public ConditionOrderResponseVO ConditionOrderBySync(ConditionOrderConditionVO conditionOrderConditionVO)
        {
            // The check is outside the try, so the ArgumentException reaches the caller instead of
            // becoming an empty response.
            if (conditionOrderConditionVO == null)
            {
                throw new ArgumentException("同步条件下单出错，参数conditionOrderConditionVO值为null");
            }

            try
            {
                // On success this is the server's own response, with its Result and any other
                // fields it carries.
                ConditionOrderResponseVO DTransferVO = ConditionOrder(conditionOrderConditionVO);
                return DTransferVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                // Every failure, whether before or after sending, yields a newly constructed
                // response object rather than null, so callers always receive an object.
                return new ConditionOrderResponseVO();
            }
        }

        /// <summary>
        /// 异步条件下单信息
        /// </summary>
        /// <param name="conditionOrderConditionVO">查询条件</param>
        /// <param name="callback">回调函数</param>
        public void ConditionOrderByAsync(ConditionOrderConditionVO conditionOrderConditionVO, System.Threading.WaitCallback callback)
        {
            // Both checks throw before anything is queued, so when they fail no order is sent and
            // no callback follows.
            if (conditionOrderConditionVO == null)
            {
                throw new ArgumentException("异步条件下单出错，参数conditionOrderConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步条件下单出错，参数callback值为null");
            }

            // Condition and callback share one state object because QueueUserWorkItem passes a
            // single value to the worker.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = conditionOrderConditionVO;
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback vCallback = new System.Threading.WaitCallback(ConditionOrderState);
            // Returns right after queuing; the order is sent later, on a pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(vCallback, waitCallState);
        }

        /// <summary>
        /// 异步查询条件下单状态        
        /// </summary>
        /// <param name="o">WaitCallStateVO对象</param>
        private void ConditionOrderState(object o)
        {
            if (o == null)
            {
                throw new Exception("异步条件下单出错,参数为空");
            }

            try
            {
                // A state of the wrong type makes these casts throw; the outer catch logs it and
                // no callback runs.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                ConditionOrderConditionVO condition = (ConditionOrderConditionVO)waitCallState.RequestCondition;
                ConditionOrderResponseVO transferInfo;
                try
                {
                    // The order is sent on the pool thread; exceptions from it are logged, and the
                    // response is replaced as described below.
                    transferInfo = ConditionOrder(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    transferInfo = new ConditionOrderResponseVO();
                }
                // Failures throw and are logged; the callback then gets an empty response, as the
                // synchronous call returns.
                waitCallState.CallBack.Invoke(transferInfo); //异步调用                 
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 向数据层发起查询条件下单信息请求并返回查询结果
        /// </summary>
        /// <param name="conditionOrderReqVO">查询条件</param>
        /// <returns>条件下单结果</returns>
        private ConditionOrderResponseVO ConditionOrder(ConditionOrderConditionVO conditionOrderReqVO)
        {
            // The user is needed for the request's user ID and session ID, so without one the
            // order is not sent.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("条件下单出错，用户信息为空");
            }

            // Each order field, such as the prices, quantity, types, firm and trader, is copied as
            // given; no values are checked or derived here apart from the double conversion of
            // AppointColsePrice.
            ConditionOrderRequestVO requestVO = new ConditionOrderRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.BillTradeType = conditionOrderReqVO.BillTradeType;
            requestVO.BuySell = conditionOrderReqVO.BuySell;
            requestVO.CloseMode = conditionOrderReqVO.CloseMode;
            requestVO.ConCommodityID = conditionOrderReqVO.ConCommodityID;
            requestVO.ConditionPrice = conditionOrderReqVO.ConditionPrice;
            requestVO.RemaindTime = conditionOrderReqVO.RemaindTime;
            requestVO.ConditionOperator = conditionOrderReqVO.ConditionOperator;
            requestVO.CustomerID = conditionOrderReqVO.CustomerID;
            requestVO.AppointColsePrice = (double)conditionOrderReqVO.AppointColsePrice;
            requestVO.OrderConmmodityID = conditionOrderReqVO.OrderConmmodityID;
            requestVO.OrderPrice = conditionOrderReqVO.OrderPrice;
            requestVO.ConditionType = conditionOrderReqVO.ConditionType;
            requestVO.OrderQuantity = conditionOrderReqVO.OrderQuantity;
            requestVO.OrderType = conditionOrderReqVO.OrderType;
            requestVO.SpecialOrderType = conditionOrderReqVO.SpecialOrderType;
            requestVO.AppointTimeFlag = conditionOrderReqVO.AppointTimeFlag;
            requestVO.FirmID = conditionOrderReqVO.FirmID;
            requestVO.TraderID = conditionOrderReqVO.TraderID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The "IssueTrader" communicator must return a ConditionOrderResponseVO for this
            // request, or the cast throws to the callers.
            ConditionOrderResponseVO responseVO = (ConditionOrderResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(requestVO);
          
            if (responseVO == null)
            {
                throw new Exception("条件下单出错：返回包为空");
            }
            // A negative return code means the server rejected the order, and it is turned into an
            // exception like the missing-response case.
            if (responseVO.Result.RetCode < 0)
            {
                // The rejection result is stored under "IssueTrader" before throwing, so its
                // message survives after callers swallow the exception.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", responseVO.Result);
                throw new Exception(string.Format("条件下单错误：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            
            // A return code of 0 or above passes the whole response back, not just a result list.
            return responseVO;
            
        }
    }
}
