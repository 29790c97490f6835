/*
 * Requests delivery fund figures for a planned delivery of the logged-in user, either blocking or
 * on a thread-pool thread. The commodity, warehouse, quantity and date come from the condition,
 * and the user and session come from CommonMemoryData. IssueDeliveryFundApplyInfo sends the
 * request through the "IssueDelivery" communicator and hands back the response as received, even
 * when its code is negative, after SetRetMessage has filled in the message. Null means there was
 * no current user, no response, or an exception.
 */
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO.IssueOperateVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using System.Threading;
using System;
namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 交收资金查询
    /// </summary>
    public class IssueDeliveryFundApplyService
    {
        /// <summary>
        /// 同步交收资金查询
        /// </summary>
        /// <returns></returns>
        public IssueDeliveryFundApplyResponseVO IssueDeliveryFundApplyBySync(IssueDeliveryFundApplyConditionVO condition)
        {
            // Checked outside the try so a missing condition gets its own log message.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询交收资金出错，参数condition值为null");
                return null;
            }

            try
            {
                // Exceptions from a missing communicator, a failed response cast or a missing
                // session are logged here and turned into null.
                return IssueDeliveryFundApplyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询交收资金出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步交收资金查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void IssueDeliveryFundApplyByAsync(IssueDeliveryFundApplyConditionVO condition, WaitCallback callback)
        {
            // When either argument is null, nothing is queued and the callback is never called.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询交收资金出错，参数为null");
                return;
            }

            // The condition and callback are bundled together, since the pool passes only one
            // state object to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();//等待回调方法状态对象
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback vo = new WaitCallback(IssueDeliveryFundApplyInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vo, waitCallStateVO);
        }

        /// <summary>
        /// Pool-thread worker; if the request throws, the error is logged and the callback gets null.
        /// </summary>
        private void IssueDeliveryFundApplyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;//等待回调方法状态对象
                // The condition is stored as an object in the state object, so it is cast back
                // here.
                IssueDeliveryFundApplyConditionVO requestCondition = (IssueDeliveryFundApplyConditionVO)waitCallStateVO.RequestCondition;
                IssueDeliveryFundApplyResponseVO responseVO;
                try
                {
                    responseVO = IssueDeliveryFundApplyInfo(requestCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // An exception thrown by the callback reaches the outer catch and is only logged.
                waitCallStateVO.CallBack(responseVO);//回调方法
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收资金查询通讯处理
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IssueDeliveryFundApplyResponseVO IssueDeliveryFundApplyInfo(IssueDeliveryFundApplyConditionVO condition)
        {
            // The user is read when the worker runs, so an async request uses whoever is logged in
            // at that time.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收资金查询出错，用户信息为空");
                return null;
            }

            //构建请求包
            IssueDeliveryFundApplyRequestVO reqVO = new IssueDeliveryFundApplyRequestVO();
            reqVO.UserID = curUserInfoVO.UserID;
            reqVO.CommodityID = condition.CommodityID;
            reqVO.WarehouseID = condition.WarehouseID;
            // These four fields match the delivery application request apart from the verify code,
            // which is not sent here.
            reqVO.DeliveryQty = condition.DeliveryQty;
            reqVO.DeliveryDate = condition.DeliveryDate;
            // A null UserLogoedInfo throws, and the callers log it and report null.
            reqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            //发送请求,返回响应包
            IssueDeliveryFundApplyResponseVO responseVO = (IssueDeliveryFundApplyResponseVO)(IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(reqVO));
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收资金查询出错，返回包为空");
            }
            else
            {
                // Negative codes are failures, e.g. -1 is looked up as "-1" for its message; the
                // response is returned either way, so callers must check Result.RetCode.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收资金查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }
            return responseVO;
        }
    }
}
