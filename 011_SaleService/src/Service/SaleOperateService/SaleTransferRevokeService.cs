/*
 * Sends a revoke request for a transfer application, identified by TransferApplyID, to the
 * "SaleDelivery" communicator on behalf of the current user. The sync method rejects a null
 * condition and returns the response. The async method rejects a null condition or callback, then
 * runs the same call on the thread pool and passes the response to the callback, or null if an
 * exception was thrown.
 */
using System;
using System.Threading;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 过户撤销服务类
    /// </summary>
    public class SaleTransferRevokeService
    {
        public SaleTransferRevokeService() { }

        /// <summary>
        /// 同步过户撤销
        /// </summary>
        public SaleTransferRevokeResponseVO SaleTransferRevokeBySync(SaleTransferRevokeConditionVO condition)
        {
            // A null condition is logged and returns null without contacting the communicator.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步过户撤销出错，参数condition值为null");
                return null;
            }
            try
            {
                return SaleTransferRevokeInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步过户撤销出错:{0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// 异步过户撤销
        /// </summary>
        public void SaleTransferRevokeByAsync(SaleTransferRevokeConditionVO condition, WaitCallback callback)
        {
            // Either null argument stops the call with one shared log message, and the callback is
            // never invoked.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步过户撤销出错，参数为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(SaleTransferRevokeInfoState), state);
        }

        private void SaleTransferRevokeInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SaleTransferRevokeConditionVO condition = (SaleTransferRevokeConditionVO)state.RequestCondition;
                SaleTransferRevokeResponseVO response;
                try
                {
                    response = SaleTransferRevokeInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    response = null;
                }
                // Exceptions thrown by the callback land in the outer catch and are only logged.
                state.CallBack(response);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// The response is returned even when RetCode is negative, so callers must check
        /// Result.RetCode to tell a rejected revoke from an accepted one. Null means no user info,
        /// no packet or an exception.
        /// </summary>
        private SaleTransferRevokeResponseVO SaleTransferRevokeInfo(SaleTransferRevokeConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户撤销出错，用户信息为空");
                return null;
            }

            SaleTransferRevokeRequestVO request = new SaleTransferRevokeRequestVO();
            request.UserID = userInfo.UserID;
            request.TransferApplyID = condition.TransferApplyID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // The cast assumes the "SaleDelivery" communicator answers this request with a
            // SaleTransferRevokeResponseVO.
            SaleTransferRevokeResponseVO response = (SaleTransferRevokeResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户撤销出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The error result is stored under the same "SaleDelivery" name used for the
                // request.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("过户撤销出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
            }
            return response;
        }
    }
}
