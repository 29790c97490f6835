/*
 * Revokes a transfer application, identified by TransferApplyID, over the "IssueDelivery" channel,
 * synchronously or on a thread-pool thread. After the argument checks, both entry points call
 * IssueTransferRevokeInfo. That method adds the current user's ID and session ID from
 * CommonMemoryData to the request and sends it. The response is returned even when RetCode is
 * negative, after SetRetMessage stores the result and it is logged. A missing user, a null reply,
 * or an exception caught by a wrapper gives null instead.
 */
using System;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;


using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilLog;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 过户撤销服务类：
    /// </summary>
    public class IssueTransferRevokeService
    {
        /// <summary>
        /// 同步过户撤销
        /// </summary>
        /// <returns></returns>
        public IssueTransferRevokeResponseVO IssueTransferRevokeBySync(IssueTransferRevokeConditionVO condition)
        {
            // IssueTransferRevokeInfo reads condition.TransferApplyID without a check, so a null
            // condition is refused here.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步过户撤销出错，参数condition值为null");
                return null;
            }

            try
            {
                // Exceptions end as a logged message and a null return.
                return this.IssueTransferRevokeInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步过户撤销出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步过户撤销
        /// </summary>
        /// <param name="callback"></param>
        public void IssueTransferRevokeByAsync(IssueTransferRevokeConditionVO condition, WaitCallback callback)
        {
            // Checked before queueing because the worker has no way to report a bad argument back.
            // The callback is not called in this case.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步过户撤销出错，参数为null");
                return;
            }

            // The thread pool passes one state object, so the condition and the callback are
            // carried together in a WaitCallStateVO.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            //Object waitCallState为WaitCallStateVO类型
            WaitCallback _callback = new WaitCallback(IssueTransferRevokeInfoState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, waitCallState);
        }

        private void IssueTransferRevokeInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // RequestCondition is an object and is cast back to the revoke condition type. A
                // wrong type throws into the outer catch without a callback.
                IssueTransferRevokeConditionVO resultCondition = (IssueTransferRevokeConditionVO)waitCallState.RequestCondition;
                IssueTransferRevokeResponseVO issueResponseVO;
                // Failures inside the revoke set the result to null so the callback below still
                // runs.
                try
                {
                    issueResponseVO = this.IssueTransferRevokeInfo(resultCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    issueResponseVO = null;
                }
                // The callback must check Result.RetCode, since a rejected revoke arrives as a
                // non-null response. An exception from the callback is logged by the outer catch.
                waitCallState.CallBack(issueResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// Sends one revoke request. It returns null only for a missing user or a null reply, and
        /// lets exceptions reach the wrappers.
        /// </summary>
        private IssueTransferRevokeResponseVO IssueTransferRevokeInfo(IssueTransferRevokeConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户撤销出错，用户信息为空");
                return null;
            }

            IssueTransferRevokeRequestVO issueRequestVO = new IssueTransferRevokeRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            issueRequestVO.TransferApplyID = condition.TransferApplyID;
            // The session ID is taken from the same user record as the user ID and sent as a
            // string.
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The reply is cast to IssueTransferRevokeResponseVO. A reply of another type throws
            // InvalidCastException.
            IssueTransferRevokeResponseVO issueResponseVO = (IssueTransferRevokeResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(issueRequestVO);

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户撤销出错，返回包为空");
            }
            else
            {
                // A RetCode of -1, for example, is stored under "IssueDelivery" and logged as
                // "<RetMessage>(-1)". The response is returned either way.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户撤销出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
                }
            }

            return issueResponseVO;
        }
    }
}
