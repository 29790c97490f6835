/*
 * Revokes a delivery application, chosen by its ID, for the logged-in user, either blocking or on
 * a thread-pool thread. Both paths hand the condition to IssueDeliveryRevokeInfo, which adds the
 * current user and session, sends the request through the "IssueDelivery" communicator and returns
 * the response as received. A negative return code still returns the response, with its message
 * filled in, so callers must check Result.RetCode. Null means there was no current user, no
 * response, or an exception, each of which is logged.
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
    /// 交收撤销业务
    /// </summary>
    public class IssueDeliveryRevokeService
    {
        /// <summary>
        /// 同步交收撤销
        /// </summary>
        /// <returns></returns>
        public IssueDeliveryRevokeResponseVO IssueDeliveryRevokeBySync(IssueDeliveryRevokeConditionVO condition)
        {
            // Checked before the try so a missing condition gets its own log message instead of a
            // null-reference one.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步交收撤销出错，参数condition值为null");
                return null;
            }

            try
            {
                // Failures from the communicator lookup, the response cast or a missing session
                // are logged and become null.
                return IssueDeliveryRevokeInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步交收撤销出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步交收撤销
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void IssueDeliveryRevokeByAsync(IssueDeliveryRevokeConditionVO condition, WaitCallback callback)
        {
            // With either argument null, nothing is queued and the callback never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步交收撤销出错，参数为null");
                return;
            }

            // The condition and callback travel together because the pool gives the worker a
            // single state argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();//等待回调方法状态对象
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback vo = new WaitCallback(IssueDeliveryRevokeInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vo, waitCallStateVO);
        }

        /// <summary>
        /// Pool-thread worker; a request that throws is logged and the callback then gets null.
        /// </summary>
        private void IssueDeliveryRevokeInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;//等待回调方法状态对象
                // The condition was stored as an object and is cast back to its own type here.
                IssueDeliveryRevokeConditionVO requestCondition = (IssueDeliveryRevokeConditionVO)waitCallStateVO.RequestCondition;
                IssueDeliveryRevokeResponseVO responseVO;
                try
                {
                    responseVO = IssueDeliveryRevokeInfo(requestCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // An exception from the callback is caught by the outer handler and only logged.
                waitCallStateVO.CallBack(responseVO);//回调方法
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收撤销通讯处理
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IssueDeliveryRevokeResponseVO IssueDeliveryRevokeInfo(IssueDeliveryRevokeConditionVO condition)
        {
            // The user is read when the worker runs, not when the call was queued.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收撤销出错，用户信息为空");
                return null;
            }

            //构建请求包
            IssueDeliveryRevokeRequestVO reqVO = new IssueDeliveryRevokeRequestVO();
            reqVO.UserID = curUserInfoVO.UserID;
            // Only the application ID comes from the condition; the user and session come from the
            // logged-in user.
            reqVO.DeliveryApplyID = condition.DeliveryApplyID;
            // A null UserLogoedInfo throws here, and the callers turn that into null.
            reqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            //发送请求,返回响应包
            IssueDeliveryRevokeResponseVO responseVO = (IssueDeliveryRevokeResponseVO)(IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(reqVO));
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收撤销出错，返回包为空");
            }
            else
            {
                // On a negative code the message is filled from the error table, e.g. -4 is looked
                // up as "-4", and the response is still returned.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收撤销出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }
            // Success and a server-side failure both return this object, so only Result.RetCode
            // separates them.
            return responseVO;
        }

    }


}
