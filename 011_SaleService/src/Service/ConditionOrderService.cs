/*
 * Places a conditional order with the trading server, in one of two ways. ConditionOrderBySync
 * runs on the caller's thread. ConditionOrderByAsync packs the condition and callback into a
 * WaitCallStateVO and queues ConditionOrderState on the thread pool. Both paths end in
 * ConditionOrder, which copies the caller's condition into a ConditionOrderRequestVO, adds the
 * current user's ID and session ID, and sends the request through the "SaleTrader" communicator.
 * ConditionOrder throws on a failed reply; each public path logs the exception and hands back an
 * empty ConditionOrderResponseVO instead.
 */
using System;
using SaleService.VO;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleService.Service
{
    /// <summary>
    /// 条件单下单服务
    /// </summary>
    public class ConditionOrderService
    {
        /// <summary>
        /// 条件单下单同步方式
        /// </summary>
        /// <param name="conditionOrderConditionVO">下单条件</param>
        /// <returns>条件单下单返回包</returns>
        public ConditionOrderResponseVO ConditionOrderBySync(ConditionOrderConditionVO conditionOrderConditionVO)
        {
            // The null check sits outside the try block, so this ArgumentException reaches the
            // caller instead of being logged and turned into an empty reply.
            if (conditionOrderConditionVO == null)
            {
                throw new ArgumentException("同步条件下单出错，参数conditionOrderConditionVO值为null"); 
            }

            try
            {
                ConditionOrderResponseVO repVO = ConditionOrder(conditionOrderConditionVO);
                return repVO;
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }

            // This is reached only after a logged exception. The caller gets a fresh response
            // object rather than null, so it cannot test for null to detect failure.
            return new ConditionOrderResponseVO();
        }

        /// <summary>
        /// 条件单下单异步方式
        /// </summary>
        /// <param name="conditionOrderConditionVO">条件单下单条件</param>
        /// <param name="callback">回调函数</param>
        public void ConditionOrderByAsync(ConditionOrderConditionVO conditionOrderConditionVO, System.Threading.WaitCallback callback)
        {
            // Both argument checks run on the caller's thread before anything is queued, so a bad
            // argument surfaces as an exception here and the callback is never made.
            if (conditionOrderConditionVO == null)
            {
                throw new ArgumentException("异步条件下单出错，参数conditionOrderConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步条件下单出错，参数callback值为null"); 
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = conditionOrderConditionVO;            
            stateVO.CallBack = callback;
            System.Threading.WaitCallback call = new System.Threading.WaitCallback(ConditionOrderState);
            // Returns at once. The order is sent later on a pool thread, and the callback is
            // invoked on that thread, not on the caller's.
            System.Threading.ThreadPool.QueueUserWorkItem(call, stateVO);
        }

        /// <summary>
        /// 条件单异步方式状态
        /// </summary>
        /// <param name="o">参数</param>
        private void ConditionOrderState(object o)
        {
            // o is the WaitCallStateVO built by ConditionOrderByAsync, which is never null. This
            // throw lies outside the try block, so it would not be logged.
            if (o == null)
            {
                throw new Exception("异步条件下单出错,参数为空"); 
            }
            // ConditionOrder throws on every failure; the callback then gets an empty reply object,
            // as the synchronous method returns.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                ConditionOrderConditionVO reqVO = (ConditionOrderConditionVO)state.RequestCondition;
                ConditionOrderResponseVO repVO;
                try
                {
                    repVO = ConditionOrder(reqVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    repVO = new ConditionOrderResponseVO();
                }
                // The callback receives the reply object itself. An exception thrown by the
                // callback lands in the outer catch and is only logged.
                state.CallBack(repVO);
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }
        }

        /// <summary>
        /// 条件单下单数据获取
        /// </summary>
        /// <param name="conditionOrderReqVO">条件单请求包</param>        
        private ConditionOrderResponseVO ConditionOrder(ConditionOrderConditionVO conditionOrderReqVO)
        {
            // User and session come from the shared logged-in user record, not from the condition,
            // so the order is always sent for whoever is currently logged in.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("条件下单出错，用户信息为空");
            }
            ConditionOrderRequestVO reqVO = new ConditionOrderRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.BillTradeType = conditionOrderReqVO.BillTradeType;
            reqVO.BuySell = conditionOrderReqVO.BuySell;
            reqVO.CloseMode = conditionOrderReqVO.CloseMode;
            reqVO.ConCommodityID = conditionOrderReqVO.ConCommodityID;
            reqVO.ConditionPrice = conditionOrderReqVO.ConditionPrice;
            reqVO.RemaindTime = conditionOrderReqVO.RemaindTime;
            reqVO.ConditionOperator = conditionOrderReqVO.ConditionOperator;
            reqVO.CustomerID = conditionOrderReqVO.CustomerID;
            reqVO.AppointColsePrice = (double)conditionOrderReqVO.AppointColsePrice;
            reqVO.OrderConmmodityID = conditionOrderReqVO.OrderConmmodityID;
            reqVO.OrderPrice = conditionOrderReqVO.OrderPrice;
            reqVO.ConditionType = conditionOrderReqVO.ConditionType;
            reqVO.OrderQuantity = conditionOrderReqVO.OrderQuantity;
            reqVO.OrderType = conditionOrderReqVO.OrderType;
            reqVO.SpecialOrderType = conditionOrderReqVO.SpecialOrderType;
            reqVO.AppointTimeFlag = conditionOrderReqVO.AppointTimeFlag;
            reqVO.FirmID = conditionOrderReqVO.FirmID;
            reqVO.TraderID = conditionOrderReqVO.TraderID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // Sends the request through the communicator registered under "SaleTrader" and casts
            // the returned object to the condition-order response type.
            ConditionOrderResponseVO repVO = (ConditionOrderResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(reqVO);
            if (repVO == null)
            {
                throw new Exception("条件下单出错：返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // Records the server's result under "SaleTrader" before throwing, so the return
                // message is stored even though the caller only sees an empty reply. For example,
                // RetMessage M with RetCode -2 gives exception text ending in "M(-2)".
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", repVO.Result);
                throw new Exception(string.Format("条件下单错误：{0}({1})", repVO.Result.RetMessage,repVO.Result.RetCode.ToString()));
            }
            return repVO;
        }

    }
}
