/*
 * Sends a transfer application for a commodity over the "IssueDelivery" channel, synchronously or
 * on a thread-pool thread. Each public method validates its arguments and then calls
 * IssueTransferApplyInfo. That method combines the current user's ID and session ID from
 * CommonMemoryData with the commodity, receiving belonger ID and type, and quantity taken from the
 * condition. The server's response is returned as is, including one with a negative RetCode, which
 * is first recorded with SetRetMessage and logged. Null results come from a missing user, a null
 * reply, or an exception caught in a wrapper.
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
    /// 过户申请服务类：
    /// </summary>
    public class IssueTransferApplyService
    {
        /// <summary>
        /// 同步过户申请
        /// </summary>
        /// <returns></returns>
        public IssueTransferApplyResponseVO IssueTransferApplyBySync(IssueTransferApplyConditionVO condition)
        {
            // Guards IssueTransferApplyInfo, which dereferences the condition's fields directly.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步过户申请出错，参数condition值为null");
                return null;
            }

            try
            {
                // Any exception is logged and turned into null instead of reaching the caller.
                return this.IssueTransferApplyInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步过户申请出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步过户申请
        /// </summary>
        /// <param name="callback"></param>
        public void IssueTransferApplyByAsync(IssueTransferApplyConditionVO condition, WaitCallback callback)
        {
            // Rejecting nulls here keeps a bad call from failing later on a pool thread. No
            // callback is made in that case.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步过户申请出错，参数为null");
                return;
            }

            // Bundles the condition and the callback into the one state object the thread pool
            // hands to IssueTransferApplyInfoState.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            //Object waitCallState为WaitCallStateVO类型
            WaitCallback _callback = new WaitCallback(IssueTransferApplyInfoState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, waitCallState);
        }

        private void IssueTransferApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // Recovers the typed condition from the object-typed RequestCondition. A
                // mismatched type would throw into the outer catch, and the callback would not
                // run.
                IssueTransferApplyConditionVO resultCondition = (IssueTransferApplyConditionVO)waitCallState.RequestCondition;
                IssueTransferApplyResponseVO issueResponseVO;
                // On an exception the result becomes null, so the callback still runs once.
                try
                {
                    issueResponseVO = this.IssueTransferApplyInfo(resultCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    issueResponseVO = null;
                }
                // The callback may receive a response whose RetCode is negative. An exception
                // thrown inside the callback is logged by the outer catch.
                waitCallState.CallBack(issueResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// Builds and sends one transfer request. Its null cases are a missing current user or a
        /// null reply, and any exception goes to the caller.
        /// </summary>
        private IssueTransferApplyResponseVO IssueTransferApplyInfo(IssueTransferApplyConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户申请出错，用户信息为空");
                return null;
            }

            IssueTransferApplyRequestVO issueRequestVO = new IssueTransferApplyRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            issueRequestVO.CommodityID = condition.CommodityID;
            issueRequestVO.AcceptBelongerID = condition.AcceptBelongerID;
            issueRequestVO.AcceptBelongerType = condition.AcceptBelongerType;
            // The quantity and the IDs are copied as given. This method applies no range or format
            // check to them.
            issueRequestVO.TransferQty = condition.TransferQty;
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The reply is cast to the transfer-apply response type on the "IssueDelivery"
            // channel. A reply of another type throws InvalidCastException.
            IssueTransferApplyResponseVO issueResponseVO = (IssueTransferApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(issueRequestVO);

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户申请出错，返回包为空");
            }
            else
            {
                // Zero or positive codes pass silently. A negative code such as -2 is stored under
                // "IssueDelivery" and logged as "<RetMessage>(-2)", and the response is still
                // returned.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户申请出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
                }
            }

            return issueResponseVO;
        }
    }
}
