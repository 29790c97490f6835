/*
 * Confirms one transfer application over the "SaleDelivery" communicator, either synchronously or
 * with the response delivered to a thread-pool callback. SaleTransferSureInfo builds the request
 * from the current user's ID and session plus the condition's TransferApplyID. Failures are logged
 * instead of thrown. The caller sees null for a missing condition, user or response, and sees the
 * failed response itself when RetCode is negative, after its Result has been stored through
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
    public class SaleTransferSureService
    {
        public SaleTransferSureResponseVO SaleTransferSureBySync(SaleTransferSureConditionVO condition)
        {
            //检查参数
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步过户确认出错，参数condition值为null");

                // A null condition is logged and returns null without contacting the server.
                return null;
            }
            try
            {
                SaleTransferSureResponseVO saleTransferSureResponseVO = SaleTransferSureInfo(condition);
                return saleTransferSureResponseVO;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步过户确认出错:{0}", ex.Message.ToString()));

                // Any exception from SaleTransferSureInfo becomes a logged message and a null
                // result.
                return null;
            }
        }

        public void SaleTransferSureByAsync(SaleTransferSureConditionVO condition, WaitCallback callback)
        {
            //检查参数
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步过户确认出错，参数为null");
                // When either argument is null, the method returns without queuing work, so the
                // callback never runs.
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;

            //查询委托异步线程
            WaitCallback waitCallback = new WaitCallback(SaleTransferSureInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void SaleTransferSureInfoState(object o)
        {
            try
            {
                // The casts rely on the state built in SaleTransferSureByAsync; a failed cast or
                // an exception from the callback is logged by the outer catch.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SaleTransferSureConditionVO condition = (SaleTransferSureConditionVO)waitCallStateVO.RequestCondition;

                SaleTransferSureResponseVO saleTransferSureResponseVO;
                try
                {
                    saleTransferSureResponseVO = SaleTransferSureInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleTransferSureResponseVO = null;
                }

                // Gets null if SaleTransferSureInfo throws; that error is logged.
                waitCallStateVO.CallBack(saleTransferSureResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private SaleTransferSureResponseVO SaleTransferSureInfo(SaleTransferSureConditionVO condition)
        {
            UserInfoVO customerInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (customerInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户确认出错，用户信息为空");
                // A missing user yields null without a request, the same outcome as a null
                // response.
                return null;
            }

            SaleTransferSureRequestVO saleTransferSureRequestVO = new SaleTransferSureRequestVO();
            saleTransferSureRequestVO.UserID = customerInfo.UserID;
            saleTransferSureRequestVO.TransferApplyID = condition.TransferApplyID;
            // The session ID is converted to a string for the request.
            saleTransferSureRequestVO.SessionID = customerInfo.UserLogoedInfo.SessionID.ToString();

            // The "SaleDelivery" communicator must answer with a SaleTransferSureResponseVO for
            // this cast to succeed.
            SaleTransferSureResponseVO saleTransferSureResponseVO = (SaleTransferSureResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleTransferSureRequestVO);

            if (saleTransferSureResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户确认出错，返回包为空");
            }

            else if (saleTransferSureResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleTransferSureResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("过户确认出错：{0}({1})", saleTransferSureResponseVO.Result.RetMessage, saleTransferSureResponseVO.Result.RetCode.ToString()));
            }

            // A negative RetCode does not prevent returning the response, so callers must check
            // Result.RetCode themselves.
            return saleTransferSureResponseVO;
        }
    }
}
