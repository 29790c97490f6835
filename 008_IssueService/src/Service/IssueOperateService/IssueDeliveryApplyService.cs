/*
 * Submits a delivery application for the logged-in user, either blocking or on a thread-pool
 * thread. The commodity, warehouse, quantity, date and verify code come from the condition, and
 * the user and session come from CommonMemoryData. IssueDeliveryApplyInfo sends the request
 * through the "IssueDelivery" communicator and returns the response even when its code is
 * negative, after filling in the message. Null means there was no current user, no response, or an
 * exception, which both entry points log.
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
    /// 交收申请业务
    /// </summary>
    public class IssueDeliveryApplyService
    {
        /// <summary>
        /// 同步交收申请
        /// </summary>
        /// <returns></returns>
        public IssueDeliveryApplyResponseVO IssueDeliveryApplyBySync(IssueDeliveryApplyConditionVO condition)
        {
            // Checked before the try so a missing condition is reported with its own message.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步交收申请出错，参数condition值为null");
                return null;
            }

            try
            {
                // Failures while sending, casting the response or reading the session are logged
                // and become null.
                return IssueDeliveryApplyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步交收申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步交收申请
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void IssueDeliveryApplyByAsync(IssueDeliveryApplyConditionVO condition, WaitCallback callback)
        {
            // With a null argument, nothing is queued and the callback never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步交收申请出错，参数为null");
                return;
            }

            // The condition and callback share one state object, since QueueUserWorkItem passes a
            // single state argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();//等待回调方法状态对象
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback vo = new WaitCallback(IssueDeliveryApplyInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vo, waitCallStateVO);
        }

        /// <summary>
        /// The callback is invoked on a pool thread; a request that throws is logged and the
        /// callback gets null.
        /// </summary>
        private void IssueDeliveryApplyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;//等待回调方法状态对象
                // The condition comes back out of the state object as an object and is cast to its
                // real type.
                IssueDeliveryApplyConditionVO requestCondition = (IssueDeliveryApplyConditionVO)waitCallStateVO.RequestCondition;
                IssueDeliveryApplyResponseVO responseVO;
                try
                {
                    responseVO = IssueDeliveryApplyInfo(requestCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // If the callback throws, the outer catch logs it and the pool thread carries on.
                waitCallStateVO.CallBack(responseVO);//回调方法
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收申请通讯处理
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IssueDeliveryApplyResponseVO IssueDeliveryApplyInfo(IssueDeliveryApplyConditionVO condition)
        {
            // The current user is read when the worker runs, not when the call was queued.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收申请出错，用户信息为空");
                return null;
            }

            //构建请求包
            IssueDeliveryApplyRequestVO reqVO = new IssueDeliveryApplyRequestVO();
            reqVO.UserID = curUserInfoVO.UserID;
            // All five business fields are copied unchanged from the condition; none of them is
            // checked here, so any checks happen on the server side.
            reqVO.CommodityID = condition.CommodityID;
            reqVO.WarehouseID = condition.WarehouseID;
            reqVO.DeliveryQty = condition.DeliveryQty;
            reqVO.DeliveryDate = condition.DeliveryDate;
            reqVO.VerifyCode = condition.VerifyCode;
            // A null UserLogoedInfo throws here, and the callers turn that into null.
            reqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            //发送请求,返回响应包
            IssueDeliveryApplyResponseVO responseVO = (IssueDeliveryApplyResponseVO)(IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(reqVO));
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收申请出错，返回包为空");
            }
            else
            {
                // A negative code is a failure; the response is still returned, so callers must
                // check Result.RetCode.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                    // Unlike the other services, this log line records only the message and not
                    // the numeric code.
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收申请出错：{0}", responseVO.Result.RetMessage));
                }
            }
            return responseVO;
        }

    }


}
