/*
 * Submits a chosen number for one delivery application over the "SaleDelivery" communicator,
 * either synchronously or through a thread-pool callback. SaleSubmitNum builds the request from
 * the current user's ID and session together with the condition's DeliveryApplyID and SelectNo,
 * and sends it. Errors surface as log entries, not exceptions. A missing condition, user or
 * response gives null, and a negative RetCode is recorded through SetRetMessage while the failed
 * response is still handed back.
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
    public class SaleSubmitNumService
    {
        public SaleSubmitNumResponseVO SaleSubmitNumBySync(SaleSubmitNumConditionVO condition)
        {
            //检查参数
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步提交选号出错，参数condition值为null");

                // Unlike a query that throws, a null condition here is only logged, and the caller
                // receives null.
                return null;
            }
            try
            {
                SaleSubmitNumResponseVO saleSubmitNumResponseVO = SaleSubmitNum(condition);
                return saleSubmitNumResponseVO;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步提交选号出错:{0}", ex.Message.ToString()));

                // Exceptions thrown while building or sending the request are logged and reported
                // to the caller as null.
                return null;
            }
        }

        public void SaleSubmitNumByAsync(SaleSubmitNumConditionVO condition, WaitCallback callback)
        {
            //检查参数
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步提交选号出错，参数为null");
                // A null condition or callback stops the call before anything is queued, and no
                // callback follows.
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;

            //查询委托异步线程
            WaitCallback waitCallback = new WaitCallback(SaleSubmitNumState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void SaleSubmitNumState(object o)
        {
            try
            {
                // The worker expects the WaitCallStateVO built by SaleSubmitNumByAsync; if a cast
                // fails or the callback throws, only the outer catch logs it.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SaleSubmitNumConditionVO condition = (SaleSubmitNumConditionVO)waitCallStateVO.RequestCondition;

                SaleSubmitNumResponseVO saleSubmitNumResponseVO;
                try
                {
                    saleSubmitNumResponseVO = SaleSubmitNum(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleSubmitNumResponseVO = null;
                }

                // May pass null or a failed response; it also gets null when SaleSubmitNum
                // throws.
                waitCallStateVO.CallBack(saleSubmitNumResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private SaleSubmitNumResponseVO SaleSubmitNum(SaleSubmitNumConditionVO condition)
        {
            UserInfoVO customerInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (customerInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("提交选号出错，用户信息为空");
                // With no logged-in user, no request is sent.
                return null;
            }

            SaleSubmitNumRequestVO saleSubmitNumRequestVO = new SaleSubmitNumRequestVO();
            saleSubmitNumRequestVO.UserID = customerInfo.UserID;
            saleSubmitNumRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            // Both values are copied from the condition unchanged, so an empty DeliveryApplyID or
            // SelectNo is sent as empty.
            saleSubmitNumRequestVO.SelectNo = condition.SelectNo;
            saleSubmitNumRequestVO.SessionID = customerInfo.UserLogoedInfo.SessionID.ToString();

            // The response must be a SaleSubmitNumResponseVO, or the cast throws and the caller
            // gets null through the catch handlers.
            SaleSubmitNumResponseVO saleSubmitNumResponseVO = (SaleSubmitNumResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleSubmitNumRequestVO);

            if (saleSubmitNumResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("提交选号出错，返回包为空");
            }

            else if (saleSubmitNumResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleSubmitNumResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("提交选号出错：{0}({1})", saleSubmitNumResponseVO.Result.RetMessage, saleSubmitNumResponseVO.Result.RetCode.ToString()));
            }

            // A non-null result may still carry a negative RetCode, so callers need to check
            // Result.RetCode before treating the submission as accepted.
            return saleSubmitNumResponseVO;
        }
    }
}
