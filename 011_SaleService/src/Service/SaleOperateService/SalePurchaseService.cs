/*
 * Sends a purchase request for a commodity under a trust plan, either synchronously or on a
 * thread-pool worker. Both paths reach SalePurchaseInfo. That method copies TrustPlanID,
 * CommodityID and SaleQty from the condition, adds the current user's ID and session, and sends
 * the request over the "SalePurchase" channel. The async entry wraps the condition and callback in
 * a WaitCallStateVO and queues SalePurchaseInfoState, which calls back with the response or null.
 */
using System;
using System.Threading;
using SYSCommon;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 商品申购
    /// </summary>
    public class SalePurchaseService
    {
        /// <summary>
        /// 同步商品申购
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SalePurchaseResponseVO SalePurchaseBySync(SalePurchaseConditionVO condition)
        {
            // A null result here looks the same as a missing user, a null reply or a caught
            // exception.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步商品申购出错，参数condition值为null");
                return null;
            }

            try
            {
                SalePurchaseResponseVO salePuchaseResponse = SalePurchaseInfo(condition);
                return salePuchaseResponse;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步商品申购出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步商品申购
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void SalePurchaseByAsync(SalePurchaseConditionVO condition, WaitCallback callback)
        {
            // A rejected call is logged once and never invokes the callback.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步商品申购出错，参数为null");
                return;
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;

            WaitCallback waitCallback = SalePurchaseInfoState;
            // Returns immediately; the callback is invoked later on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 异步回调商品申购信息
        /// </summary>
        /// <param name="o"></param>
        private void SalePurchaseInfoState(object o)
        {
            try
            {
                // Cast failures are only logged and the callback is then skipped; a request
                // failure is logged and the callback gets null.
                WaitCallStateVO state = (WaitCallStateVO)o;
                // The state's RequestCondition must be a SalePurchaseConditionVO; anything else
                // makes this cast throw, and the outer catch only logs it.
                SalePurchaseConditionVO condition = (SalePurchaseConditionVO)state.RequestCondition;

                SalePurchaseResponseVO salePuchaseResponse;
                try
                {
                    salePuchaseResponse = SalePurchaseInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    salePuchaseResponse = null;
                }
                // The callback receives the response as object and must cast it itself; its own
                // exceptions are swallowed into the log by the outer catch.
                state.CallBack(salePuchaseResponse);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 商品申购
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SalePurchaseResponseVO SalePurchaseInfo(SalePurchaseConditionVO condition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品申购出错，用户信息为空");
                return null;
            }

            SalePurchaseRequestVO salePuchaseRequest = new SalePurchaseRequestVO();
            salePuchaseRequest.UserID = userInfoVO.UserID;
            salePuchaseRequest.TrustPlanID = condition.TrustPlanID;
            salePuchaseRequest.CommodityID = condition.CommodityID;
            salePuchaseRequest.SaleQty = condition.SaleQty;
            // SessionID goes out as a string; a null UserLogoedInfo throws here and becomes null
            // in either caller.
            salePuchaseRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
            // SaleQty and the IDs are copied unchanged, and no quantity or ID check happens before
            // sending.
            SalePurchaseResponseVO salePurchaseResponse = (SalePurchaseResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(salePuchaseRequest);
            if (salePurchaseResponse == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品申购出错，返回包为空");
            }
            else if (salePurchaseResponse.Result.RetCode < 0)
            {
                // A negative RetCode is stored via SetRetMessage under "SalePurchase" and logged
                // as the message plus its code, such as "(-1)". The response is still returned so
                // callers can read the result; a RetCode of 0 or above is not inspected further.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", salePurchaseResponse.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品申购出错：{0}({1})", salePurchaseResponse.Result.RetMessage, salePurchaseResponse.Result.RetCode.ToString()));
            }
            return salePurchaseResponse;
        }
    }
}
