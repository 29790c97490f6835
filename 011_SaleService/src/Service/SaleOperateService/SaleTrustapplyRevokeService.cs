/*
 * Sends a revoke request for one apply ID on behalf of the logged-in user through the
 * "SalePurchase" communicator, a different key from the delivery services.
 * SaleTrustapplyRevokeBySync calls SaleTrustapplyRevokeInfo directly. SaleTrustapplyRevokeByAsync
 * checks its arguments, packs the condition and callback into a WaitCallStateVO and queues
 * SaleTrustapplyRevokeInfoState, which unpacks them, sends the request and hands the response to
 * the callback on the pool thread. The full response is returned even when the server reports a
 * negative RetCode.
 */
using System;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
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
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleService.Service.SaleOperateService
{
    public class SaleTrustapplyRevokeService
    {
        /// <summary>
        /// Null means the request never completed: a null condition, a missing user, an empty
        /// response or an exception. Otherwise the raw response comes back, successful or not.
        /// </summary>
        public SaleTrustapplyRevokeResponseVO SaleTrustapplyRevokeBySync(SaleTrustapplyRevokeConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步撤销托管出错，参数condition值为null");
                return null;
            }

            try
            {

                SaleTrustapplyRevokeResponseVO responeVO = this.SaleTrustapplyRevokeInfo(condition);



                return responeVO;
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("同步撤销托管出错:{0}", exp.Message.ToString()));
                return null;
            }
        }


        public void SaleTrustapplyRevokeByAsync(SaleTrustapplyRevokeConditionVO condition, WaitCallback callback)
        {
            // With either argument null, nothing is queued and the caller receives no callback at
            // all.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步撤销托管出错，参数为null");
                return;
            }


            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;


            WaitCallback callbackSec = new WaitCallback(this.SaleTrustapplyRevokeInfoState);
            ThreadPool.QueueUserWorkItem(callbackSec, state);
        }

        private void SaleTrustapplyRevokeInfoState(Object o)
        {
            try
            {
                WaitCallStateVO theState = (WaitCallStateVO)o;

                // The cast requires RequestCondition to be a SaleTrustapplyRevokeConditionVO,
                // which SaleTrustapplyRevokeByAsync ensures. A mismatch throws into the outer
                // catch and the callback is skipped.
                SaleTrustapplyRevokeConditionVO condition = (SaleTrustapplyRevokeConditionVO)theState.RequestCondition;



                SaleTrustapplyRevokeResponseVO responeVO;
                try
                {
                    responeVO = this.SaleTrustapplyRevokeInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responeVO = null;
                }

                // If the request throws, the error is logged and the callback gets null.
                theState.CallBack(responeVO);
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(exp.Message.ToString());
            }
        }

        private SaleTrustapplyRevokeResponseVO SaleTrustapplyRevokeInfo(SaleTrustapplyRevokeConditionVO condition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "撤销托管出错，用户信息为空");
                return null;
            }

            SaleTrustapplyRevokeRequestVO reqPackageInfo = new SaleTrustapplyRevokeRequestVO();
            reqPackageInfo.UserID = userInfoVO.UserID;
            // ApplyID is the only field taken from the condition; the user ID and session come
            // from the current user, so the condition cannot set which user the request is sent
            // for.
            reqPackageInfo.ApplyID = condition.ApplyID;
            reqPackageInfo.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();


            ////得到返回的包
            SaleTrustapplyRevokeResponseVO responeVO = (SaleTrustapplyRevokeResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(reqPackageInfo);
            //返回包为空
            if (responeVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "撤销托管出错，返回包为空");

            }
            //判断服务器端是否处理该请求
            else if (responeVO.Result.RetCode < 0)
            {
                // The failing result is stored under "SalePurchase", matching the communicator
                // used, and the response is still returned below.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", responeVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("撤销托管出错：{0}({1})", responeVO.Result.RetMessage, responeVO.Result.RetCode.ToString()));

            }
            return responeVO;
        }
    }
}
