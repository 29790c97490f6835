/*
 * Sends a delivery-revoke request for one delivery application over the "SaleDelivery"
 * communicator, either synchronously or on a thread-pool worker that passes the response to a
 * callback. Both paths go through SaleDeliveryRevokeInfo, which builds the request from the
 * current user's ID and session plus the condition's DeliveryApplyID. Problems are logged rather
 * than thrown. The result is null when the condition, the user or the response is missing, and a
 * response with a negative RetCode is still returned after its Result is stored through
 * SetRetMessage.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;

namespace SaleService.Service.SaleOperateService
{
    public class SaleDeliveryRevokeService
    {
        public SaleDeliveryRevokeResponseVO SaleDeliveryRevokeBySync(SaleDeliveryRevokeConditionVO condition)
        {
            //检查参数
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步交收撤销出错，参数condition值为null");

                // A null condition is logged and yields null, the same value the caller gets for a
                // missing user or a missing response.
                return null;
            }
            try
            {
                SaleDeliveryRevokeResponseVO saleDeliveryRevokeResponseVO=SaleDeliveryRevokeInfo(condition);
                return saleDeliveryRevokeResponseVO;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步交收撤销出错:{0}", ex.Message.ToString()));

                // Exceptions from SaleDeliveryRevokeInfo, such as null login info or a failed
                // response cast, are logged with the sync prefix and also become null.
                return null;
            }
        }

        public void SaleDeliveryRevokeByAsync(SaleDeliveryRevokeConditionVO condition, WaitCallback callback)
        {
            //检查参数
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步交收撤销出错，参数为null");
                // Nothing is queued when either argument is null, so in that case the callback is
                // never invoked.
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;

            //查询委托异步线程
            WaitCallback waitCallback = new WaitCallback(SaleDeliveryRevokeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void SaleDeliveryRevokeInfoState(object o)
        {
            try
            {
                // The state comes from SaleDeliveryRevokeByAsync; a cast failure, or an exception
                // thrown by the callback, is caught by the outer handler and only logged.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SaleDeliveryRevokeConditionVO condition = (SaleDeliveryRevokeConditionVO)waitCallStateVO.RequestCondition;

                SaleDeliveryRevokeResponseVO saleDeliveryRevokeResponseVO;
                try
                {
                    saleDeliveryRevokeResponseVO = SaleDeliveryRevokeInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleDeliveryRevokeResponseVO = null;
                }

                // Gets null if SaleDeliveryRevokeInfo throws; in that case the error is logged.
                waitCallStateVO.CallBack(saleDeliveryRevokeResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private SaleDeliveryRevokeResponseVO SaleDeliveryRevokeInfo(SaleDeliveryRevokeConditionVO condition)
        {
            UserInfoVO customerInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (customerInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收撤销出错，用户信息为空");
                // Returning null here, rather than throwing, gives callers the same result as an
                // empty response.
                return null;
            }

            SaleDeliveryRevokeRequestVO saleDeliveryRevokeRequestVO = new SaleDeliveryRevokeRequestVO();
            saleDeliveryRevokeRequestVO.UserID = customerInfo.UserID;
            saleDeliveryRevokeRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            // The session ID is sent as a string, converted from the login info's value.
            saleDeliveryRevokeRequestVO.SessionID = customerInfo.UserLogoedInfo.SessionID.ToString();

            // The cast requires the "SaleDelivery" communicator to answer this request with a
            // SaleDeliveryRevokeResponseVO.
            SaleDeliveryRevokeResponseVO saleDeliveryRevokeResponseVO = (SaleDeliveryRevokeResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleDeliveryRevokeRequestVO);
           
            if (saleDeliveryRevokeResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收撤销出错，返回包为空");
            }

            else if (saleDeliveryRevokeResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleDeliveryRevokeResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("交收撤销出错：{0}({1})", saleDeliveryRevokeResponseVO.Result.RetMessage, saleDeliveryRevokeResponseVO.Result.RetCode.ToString()));
            }
           
            // A response with a negative RetCode is returned unchanged, so callers must read
            // Result.RetCode to tell a rejected revoke from an accepted one.
            return saleDeliveryRevokeResponseVO;
        }
    }
}
