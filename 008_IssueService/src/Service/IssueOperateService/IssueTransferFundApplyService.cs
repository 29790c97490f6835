/*
 * Sends a transfer fund request for a commodity and quantity over the "IssueDelivery" channel,
 * blocking or on a thread-pool thread. The synchronous and asynchronous methods both check their
 * arguments and then reach IssueTransferFundApplyInfo. That method pairs the current user's ID and
 * session ID from CommonMemoryData with the condition's CommodityID and TransferQty and sends the
 * request. The response is handed back even when RetCode is negative, after that result is stored
 * through SetRetMessage and logged. Null stands for a missing user, a null reply, or an exception
 * swallowed by a wrapper.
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
    /// 查询过户资金服务类：
    /// </summary>
    public class IssueTransferFundApplyService
    {
        /// <summary>
        /// 同步查询过户资金
        /// </summary>
        /// <returns></returns>
        public IssueTransferFundApplyResponseVO IssueTransferFundApplyBySync(IssueTransferFundApplyConditionVO condition)
        {
            // IssueTransferFundApplyInfo reads CommodityID and TransferQty from the condition
            // unchecked, so null stops here.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询过户资金出错，参数condition值为null");
                return null;
            }

            try
            {
                // A thrown exception is logged by message and yields null. The caller gets no
                // exception.
                return this.IssueTransferFundApplyInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询过户资金出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询过户资金
        /// </summary>
        /// <param name="callback"></param>
        public void IssueTransferFundApplyByAsync(IssueTransferFundApplyConditionVO condition, WaitCallback callback)
        {
            // The arguments are checked on the calling thread. Once queued, a null could only fail
            // silently on the pool thread, and the callback is not invoked when this returns
            // early.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询过户资金出错，参数为null");
                return;
            }

            // QueueUserWorkItem carries a single state object, so the condition and callback are
            // packed into a WaitCallStateVO.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            //Object waitCallState为WaitCallStateVO类型
            WaitCallback _callback = new WaitCallback(IssueTransferFundApplyInfoState);
            //将任务加入线程池
            ThreadPool.QueueUserWorkItem(_callback, waitCallState);
        }

        private void IssueTransferFundApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // Casts the object-typed RequestCondition back to the fund-apply condition stored
                // by IssueTransferFundApplyByAsync.
                IssueTransferFundApplyConditionVO resultCondition = (IssueTransferFundApplyConditionVO)waitCallState.RequestCondition;
                IssueTransferFundApplyResponseVO issueResponseVO;
                // Catching here keeps the callback call below reachable. The callback gets null
                // when the request throws.
                try
                {
                    issueResponseVO = this.IssueTransferFundApplyInfo(resultCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    issueResponseVO = null;
                }
                // The response is passed on even with a negative RetCode. Exceptions raised by the
                // callback are caught and logged by the outer handler.
                waitCallState.CallBack(issueResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// Performs one fund request. It returns null for a missing user or a null reply, otherwise
        /// the response whatever its RetCode, and exceptions propagate to the wrappers.
        /// </summary>
        private IssueTransferFundApplyResponseVO IssueTransferFundApplyInfo(IssueTransferFundApplyConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户资金查询出错，用户信息为空");
                return null;
            }

            IssueTransferFundApplyRequestVO issueRequestVO = new IssueTransferFundApplyRequestVO();
            issueRequestVO.UserID = curUserInfo.UserID;
            issueRequestVO.CommodityID = condition.CommodityID;
            issueRequestVO.TransferQty = condition.TransferQty;
            // The session ID is sent as a string, alongside the user ID taken from the same
            // UserInfoVO.
            issueRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // Uses the "IssueDelivery" channel. The cast fails with InvalidCastException if the
            // reply is not an IssueTransferFundApplyResponseVO.
            IssueTransferFundApplyResponseVO issueResponseVO = (IssueTransferFundApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(issueRequestVO);

            if (issueResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户资金查询出错，返回包为空");
            }
            else
            {
                // Any RetCode below zero, for example -5, is saved with SetRetMessage under
                // "IssueDelivery" and logged as "<RetMessage>(-5)". The response is still
                // returned.
                if (issueResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueResponseVO.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户资金查询出错：{0}({1})", issueResponseVO.Result.RetMessage, issueResponseVO.Result.RetCode.ToString()));
                }
            }

            return issueResponseVO;
        }
    }
}
