/*
 * Submits a transfer-fund application for one commodity and quantity over the "SaleDelivery"
 * channel, either blocking or on a thread-pool thread. The sync entry point rejects a null
 * condition, and the async one also rejects a null callback. Both reach SaleTransferFundApplyInfo,
 * which copies CommodityID and TransferQty plus the current user's ID and session into the
 * request. On the async path the condition and callback travel together in a WaitCallStateVO. The
 * whole response object is handed back, not just a result list.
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
    public class SaleTransferFundApplyService
    {
        /// <summary>
        /// Returns null for a null condition or a thrown exception. Otherwise it returns the
        /// response as SaleTransferFundApplyInfo gives it, which may still carry a negative
        /// RetCode.
        /// </summary>
        public SaleTransferFundApplyResponseVO SaleTransferFundApplyBySync(SaleTransferFundApplyConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询过户资金出错，参数condition值为null");
                return null;
            }
            try
            {
                return SaleTransferFundApplyInfo(condition);
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询过户资金出错:{0}", exc.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// One log message covers either argument being null. In that case nothing is queued and
        /// the callback never runs.
        /// </summary>
        public void SaleTransferFundApplyByAsync(SaleTransferFundApplyConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询过户资金出错，参数为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            WaitCallback SaleTransferFundApplyState = new WaitCallback(SaleTransferFundApplyInfoState);
            ThreadPool.QueueUserWorkItem(SaleTransferFundApplyState, state);
        }

        private void SaleTransferFundApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SaleTransferFundApplyConditionVO condition = (SaleTransferFundApplyConditionVO)state.RequestCondition;
                SaleTransferFundApplyResponseVO vo;
                // A query exception becomes a null argument to the callback. The outer catch logs
                // a failed cast of the state or condition, or an exception raised by the callback.
                try
                {
                    vo = SaleTransferFundApplyInfo(condition);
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

        /// <summary>
        /// Returns null only when no user is logged in or the channel reply is null.
        /// </summary>
        private SaleTransferFundApplyResponseVO SaleTransferFundApplyInfo(SaleTransferFundApplyConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户资金查询出错，用户信息为空");
                return null;
            }
            SaleTransferFundApplyRequestVO requestVO = new SaleTransferFundApplyRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.CommodityID = condition.CommodityID;
            requestVO.TransferQty = condition.TransferQty;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            SaleTransferFundApplyResponseVO respVO = (SaleTransferFundApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(requestVO);
            if (respVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户资金查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode is recorded through SetRetMessage under "SaleDelivery" and
                // logged, but respVO is still returned, so callers must check Result.RetCode
                // themselves. For example, RetCode -1 comes back as a non-null response.
                if (respVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", respVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("过户资金查询出错：{0}({1})", respVO.Result.RetMessage, respVO.Result.RetCode.ToString()));
                }
            }
            return respVO;
        }
    }
}
