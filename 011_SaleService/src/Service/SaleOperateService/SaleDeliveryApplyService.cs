/*
 * Submits a delivery application for the current user, either synchronously or on a thread-pool
 * worker. SaleDeliveryApplyBySync and SaleDeliveryApplyByAsync both reach SaleDeliveryApplyInfo.
 * That method copies the commodity, warehouse, quantity, date and verify code from the condition,
 * adds the user's ID and session, and sends the request over the "SaleDelivery" channel. The async
 * path wraps the condition and callback in a WaitCallStateVO and queues
 * SaleDeliveryApplyInfoState, which invokes the callback with the response or null.
 */
using System;
using System.Threading;
using SYSCommon;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 交收申请
    /// </summary>
    public class SaleDeliveryApplyService
    {
        /// <summary>
        /// 同步交收申请
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SaleDeliveryApplyResponseVO SaleDeliveryApplyBySync(SaleDeliveryApplyConditionVO condition)
        {
            // Null is also returned for a missing user, a null response or a caught exception, so
            // a null result does not say which step failed.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步交收申请出错，参数condition值为null");
                return null;
            }

            try
            {
                SaleDeliveryApplyResponseVO saleDeliveryApplyResponse = SaleDeliveryApplyInfo(condition);
                return saleDeliveryApplyResponse;
            }
            catch(Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步交收申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步交收申请
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void SaleDeliveryApplyByAsync(SaleDeliveryApplyConditionVO condition, WaitCallback callback)
        {
            // Both arguments are rejected together with one log message, and no callback is
            // invoked for a rejected call, so a caller waiting on it is never called back.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步交收申请出错，参数为null");
                return;
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;

            WaitCallback waitCallback = SaleDeliveryApplyInfoState;
            // Queues the work and returns; the callback runs later on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 异步回调交收申请信息
        /// </summary>
        /// <param name="o"></param>
        private void SaleDeliveryApplyInfoState(object o)
        {           
            try
            {
                // A bad cast is logged and the callback is skipped; a failed request is logged and
                // the callback gets null.
                WaitCallStateVO state = (WaitCallStateVO)o;
                SaleDeliveryApplyConditionVO condition = (SaleDeliveryApplyConditionVO)state.RequestCondition;

                SaleDeliveryApplyResponseVO saleDeliveryApplyResponse;
                try
                {
                    saleDeliveryApplyResponse = SaleDeliveryApplyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleDeliveryApplyResponse = null;
                }
                // The callback receives the response as object; an exception thrown inside it
                // falls to the outer catch and is logged rather than escaping the pool thread.
                state.CallBack(saleDeliveryApplyResponse);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收申请
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SaleDeliveryApplyResponseVO SaleDeliveryApplyInfo(SaleDeliveryApplyConditionVO condition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收申请出错，用户信息为空");
                return null;
            }

            SaleDeliveryApplyRequestVO saleDeliveryApplyRequest = new SaleDeliveryApplyRequestVO();
            saleDeliveryApplyRequest.UserID = userInfoVO.UserID;
            saleDeliveryApplyRequest.CommodityID = condition.CommodityID;
            saleDeliveryApplyRequest.WarehouseID = condition.WarehouseID;
            saleDeliveryApplyRequest.DeliveryQty = condition.DeliveryQty;
            saleDeliveryApplyRequest.DeliveryDate = condition.DeliveryDate;
            saleDeliveryApplyRequest.VerifyCode = condition.VerifyCode;
            // SessionID is sent as its string form; a null UserLogoedInfo throws here, and both
            // callers catch that and turn it into null.
            saleDeliveryApplyRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            // The cast assumes the "SaleDelivery" channel answers this request with a
            // SaleDeliveryApplyResponseVO; a null reply passes the cast and is handled below.
            SaleDeliveryApplyResponseVO saleDeliveryApplyResponse = (SaleDeliveryApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleDeliveryApplyRequest);

            if (saleDeliveryApplyResponse == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收申请出错，返回包为空");
            }
            else if (saleDeliveryApplyResponse.Result.RetCode < 0)
            {
                // A negative RetCode is stored via SetRetMessage under "SaleDelivery" and logged,
                // but the response is still returned, so callers must check RetCode themselves.
                // Any RetCode of 0 or more is treated as success here.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleDeliveryApplyResponse.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("交收申请出错：{0}", saleDeliveryApplyResponse.Result.RetMessage));
            }
            return saleDeliveryApplyResponse;
        }
    }
}
