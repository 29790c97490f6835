/*
 * Submits a number selection for a delivery application over the "IssueDelivery" channel,
 * synchronously or on a thread-pool thread. Both paths check their arguments and then call
 * IssueSubmitNum. That method takes the current user from CommonMemoryData, copies DeliveryApplyID
 * and SelectNo from the condition into a request with the user ID and session ID, and sends it.
 * The response comes back even when the server reports a negative RetCode, after that result is
 * stored with SetRetMessage and logged. Null means the user was missing, the reply was null, or an
 * exception was caught.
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
    /// 提交选号服务类
    /// </summary>
    public class IssueSubmitNumService
    {
        /// <summary>
        /// 同步提交选号
        /// </summary>
        /// <returns></returns>
        public IssueSubmitNumResponseVO IssueSubmitNumBySync(IssueSubmitNumConditionVO condition)
        {
            // A null condition is rejected here because IssueSubmitNum reads its fields without a
            // check.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步提交选号出错，参数condition值为null");
                return null;
            }

            try
            {
                // Exceptions from the submission become null, so a null return mixes local errors
                // with a missing user or reply.
                return this.IssueSubmitNum(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步提交选号出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步提交选号
        /// </summary>
        /// <param name="callback"></param>
        public void IssueSubmitNumByAsync(IssueSubmitNumConditionVO condition, WaitCallback callback)
        {
            // Both arguments are checked before queueing, because a failure on the pool thread has
            // no caller to report to. When either is null, the callback never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步提交选号出错，参数为null");
                return;
            }

            // The condition and the callback travel together in a WaitCallStateVO, since
            // QueueUserWorkItem passes only one state object to the worker.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            //Object waitCallState为WaitCallStateVO类型
            WaitCallback _callback = new WaitCallback(IssueSubmitNumState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, waitCallState);
        }

        private void IssueSubmitNumState(object o)
        {
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // RequestCondition is typed as object, so it is cast back to the condition type
                // that IssueSubmitNumByAsync stored.
                IssueSubmitNumConditionVO resultCondition = (IssueSubmitNumConditionVO)waitCallState.RequestCondition;
                IssueSubmitNumResponseVO issueResponseVO;
                // If the submission throws, the callback still gets exactly one call, with null.
                try
                {
                    issueResponseVO = this.IssueSubmitNum(resultCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    issueResponseVO = null;
                }
                // A response with a negative RetCode is passed through unchanged, so the callback
                // must check Result.RetCode itself. An exception from the callback lands in the
                // outer catch.
                waitCallState.CallBack(issueResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// Unlike the query services, this returns the response whatever its RetCode.
        /// </summary>
        private IssueSubmitNumResponseVO IssueSubmitNum(IssueSubmitNumConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("提交选号出错，用户信息为空");
                return null;
            }

            IssueSubmitNumRequestVO issueRequestVO = new IssueSubmitNumRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            issueRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            issueRequestVO.SelectNo = condition.SelectNo;
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // Uses the "IssueDelivery" channel, which is also the key given to SetRetMessage
            // below.
            IssueSubmitNumResponseVO issueResponseVO = (IssueSubmitNumResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(issueRequestVO);

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("提交选号出错，返回包为空");
            }
            else
            {
                // A code of -1 logs "提交选号出错：<RetMessage>(-1)" and still returns the response. Zero
                // and positive codes are returned without logging.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("提交选号出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
                }
            }

            return issueResponseVO;
        }
    }
}
