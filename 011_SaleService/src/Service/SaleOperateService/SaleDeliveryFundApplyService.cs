/*
 * Sends a delivery fund request for the logged-in user over the "SaleDelivery" communicator and
 * returns the server's response, either directly or through a callback. Both public entry points
 * lead to SaleDeliveryFundApplyInfo. That method reads the current user from CommonMemoryData,
 * copies the condition's four fields plus the user ID and session into a request, and sends it.
 * The async path packs the condition and callback into a WaitCallStateVO and queues
 * SaleDeliveryFundApplyInfoState on the thread pool, which unpacks them, runs the same request and
 * calls back. Failures are logged through SaleMemoryData's logger and become a null result rather
 * than an exception.
 */
using System;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleService.VO.SaleOperateVO;

namespace SaleService.Service.SaleOperateService
{
    public class SaleDeliveryFundApplyService
    {

        #region

        /// <summary>
        /// Returns null for a null condition, missing user info, an empty response or any thrown
        /// exception. A response with a negative RetCode is still returned, so callers must check
        /// Result.RetCode themselves.
        /// </summary>
        public SaleDeliveryFundApplyResponseVO SaleDeliveryFundApplyBySync(SaleDeliveryFundApplyConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "同步查询交收资金出错，参数condition值为null");
                return null;
            }


            try
            {

                SaleDeliveryFundApplyResponseVO reponseVO = SaleDeliveryFundApplyInfo(condition);

                return reponseVO;
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("同步查询交收资金出错:{0}", exp.Message.ToString()));
                return null;
            }

        }


        public void SaleDeliveryFundApplyByAsync(SaleDeliveryFundApplyConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "异步查询交收资金出错，参数为null");
                return;
            }
            // The condition and the caller's callback travel together as the single state object
            // QueueUserWorkItem accepts. SaleDeliveryFundApplyInfoState casts RequestCondition
            // back to SaleDeliveryFundApplyConditionVO, so the two methods must stay in step.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;

            WaitCallback callbackSec = new WaitCallback(this.SaleDeliveryFundApplyInfoState);
            ThreadPool.QueueUserWorkItem(callbackSec, state);
        }

        private void SaleDeliveryFundApplyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO theState = (WaitCallStateVO)o;

                SaleDeliveryFundApplyConditionVO condition = (SaleDeliveryFundApplyConditionVO)theState.RequestCondition;

                SaleDeliveryFundApplyResponseVO reponseVO;
                // The inner catch lets the callback still run, with null, when the request fails.
                // The outer catch covers a bad cast of the state and any exception thrown by the
                // callback itself, so none escapes the pool thread.
                try
                {
                    reponseVO = SaleDeliveryFundApplyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    reponseVO = null;
                }

                theState.CallBack(reponseVO);
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( exp.Message.ToString());
            }
        }

        private SaleDeliveryFundApplyResponseVO SaleDeliveryFundApplyInfo(SaleDeliveryFundApplyConditionVO condition)
        {

            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "交收资金查询出错，用户信息为空");
                return null;
            }

            SaleDeliveryFundApplyRequestVO reqPackageInfo = new SaleDeliveryFundApplyRequestVO();
            reqPackageInfo.UserID = userInfoVO.UserID;
            reqPackageInfo.CommodityID = condition.CommodityID;
            reqPackageInfo.WarehouseID = condition.WarehouseID;
            reqPackageInfo.DeliveryQty = condition.DeliveryQty;
            reqPackageInfo.DeliveryDate = condition.DeliveryDate;
            // Reading SessionID throws if UserLogoedInfo is null; that exception reaches the
            // caller's catch and ends as a logged null.
            reqPackageInfo.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
            
            ////得到返回的包
            SaleDeliveryFundApplyResponseVO responeVO = (SaleDeliveryFundApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(reqPackageInfo);
            //返回包为空
            if (responeVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "交收资金查询出错，返回包为空");

            }
            //判断服务器端是否处理该请求
            else if (responeVO.Result.RetCode < 0)
            {
                // SetRetMessage records the failing result under the same "SaleDelivery" key used
                // to pick the communicator, before the message and code are logged.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", responeVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("交收资金查询出错：{0}({1})", responeVO.Result.RetMessage, responeVO.Result.RetCode.ToString()));

            }
            return responeVO;
        }
        #endregion

    }
}
