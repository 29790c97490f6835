/*
 * Requests a verification code for a commodity and warehouse over the "SaleDelivery" channel,
 * synchronously or through the thread pool. Each public method checks its arguments. Both paths
 * end in SaleVerifycodeApplyInfo, which combines CommodityID and WarehouseID from the condition
 * with the current user's ID and session from CommonMemoryData. Asynchronous calls bundle the
 * condition and callback in a WaitCallStateVO, which SaleVerifycodeApplyInfoState unpacks on a
 * pool thread. Failures are logged and surface as null.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;

namespace SaleService.Service.SaleOperateService
{
    public class SaleVerifycodeApplyService
    {
        /// <summary>
        /// Returns null for a null condition or any exception. Otherwise it returns the response
        /// only when the server reported success.
        /// </summary>
        public SaleVerifycodeApplyResponseVO SaleVerifycodeApplyBySync(SaleVerifycodeApplyConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步发送验证码出错，参数condition值为null");
                return null;
            }
            try
            {
                return SaleVerifycodeApplyInfo(condition);
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步发送验证码出错:{0}", exc.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// If either argument is null, one message is logged, nothing is queued and the callback is
        /// never called.
        /// </summary>
        public void SaleVerifycodeApplyByAsync(SaleVerifycodeApplyConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步发送验证码出错，参数为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            WaitCallback SaleVerifycodeApplyState = new WaitCallback(SaleVerifycodeApplyInfoState);
            ThreadPool.QueueUserWorkItem(SaleVerifycodeApplyState, state);
        }

        private void SaleVerifycodeApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SaleVerifycodeApplyConditionVO condition = (SaleVerifycodeApplyConditionVO)state.RequestCondition;
                SaleVerifycodeApplyResponseVO vo;
                // If the request throws, the callback still runs with null. Errors from casting
                // the state or from the callback itself fall to the outer catch and are only
                // logged.
                try
                {
                    vo = SaleVerifycodeApplyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    vo = null;
                }
                state.CallBack.Invoke(vo);
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(exc.Message.ToString());
            }
        }

        private SaleVerifycodeApplyResponseVO SaleVerifycodeApplyInfo(SaleVerifycodeApplyConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发送验证码出错，用户信息为空");
                return null;
            }
            SaleVerifycodeApplyRequestVO requestVO = new SaleVerifycodeApplyRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.CommodityID = condition.CommodityID;
            requestVO.WarehouseID = condition.WarehouseID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            SaleVerifycodeApplyResponseVO respVO = (SaleVerifycodeApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(requestVO);
            // result stays null unless the reply is non-null with a RetCode of 0 or more, so
            // callers only receive successful responses. For example, a RetCode of -3 is sent to
            // SetRetMessage under "SaleDelivery" and logged, and null is returned.
            SaleVerifycodeApplyResponseVO result = null;
            if (respVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发送验证码出错，返回包为空");
            }
            else
            {
                if (respVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", respVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("发送验证码出错：{0}({1})", respVO.Result.RetMessage, respVO.Result.RetCode.ToString()));
                }
                else
                {
                    result = respVO;
                }
            }
            return result;
        }
    }
}
