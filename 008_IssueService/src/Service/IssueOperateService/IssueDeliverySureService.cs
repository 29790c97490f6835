/*
 * Sends a delivery confirmation for one delivery application, either blocking the caller or on a
 * thread-pool thread that reports through a callback. Both public entry points reject a null
 * condition and then call IssueDeliverySureInfo. That method reads the current user from
 * CommonMemoryData, builds the request and sends it through the "IssueDelivery" communicator held
 * by the IssueMemoryData singleton. Failures are logged rather than thrown: the sync path turns an
 * exception into null, and the async path hands null to the callback.
 */
using System;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 交收确认服务类
    /// </summary>
    public class IssueDeliverySureService
    {
        /// <summary>
        /// 交收确认服务(同步)
        /// </summary>
        /// <param name="condition">交收确认条件类</param>
        /// <returns>交收确认返回包</returns>
        public IssueDeliverySureResponseVO IssueDeliverySureBySync(IssueDeliverySureConditionVO condition)
        {
            // A null condition is logged and answered with null before any user lookup or request
            // takes place.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步交收确认出错，参数condition值为null");
                return null;
            }
            try
            {
                // An exception from the request path, such as a NullReferenceException when
                // UserLogoedInfo is null, ends up here. Only its message is logged and null is
                // returned, so a thrown error looks the same as an empty reply.
                return IssueDeliverySureInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步交收确认出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 交收确认服务(异步)
        /// </summary>
        /// <param name="condition">交收确认条件类</param>
        /// <param name="callback">回调函数</param>
        public void IssueDeliverySureByAsync(IssueDeliverySureConditionVO condition, WaitCallback callback)
        {
            // Both arguments are required because the worker invokes the callback without checking
            // it. A rejected call is only logged, so the caller's callback never fires.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步交收确认出错，参数为null");
                return;
            }
            // QueueUserWorkItem carries a single state object, so the condition and callback
            // travel together in a WaitCallStateVO and are unpacked in IssueDeliverySureInfoState.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssueDeliverySureInfoState);
            // Returns as soon as the item is queued. The result arrives only through the callback,
            // on a thread-pool thread rather than the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallState对象</param>
        private void IssueDeliverySureInfoState(object o)
        {
            try
            {
                // If the request throws, the exception is logged and the callback gets null; if
                // the callback throws, the exception is only logged and it is not called again.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The casts expect the WaitCallStateVO queued by IssueDeliverySureByAsync; any
                // other state object throws into the outer catch.
                IssueDeliverySureConditionVO condition = (IssueDeliverySureConditionVO)waitCallStateVO.RequestCondition;
                IssueDeliverySureResponseVO returnResponseVO;
                try
                {
                    returnResponseVO = IssueDeliverySureInfo(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResponseVO = null;
                }
                // The callback still fires when the reply carries a negative RetCode, so the
                // receiver must check Result.RetCode itself.
                waitCallStateVO.CallBack(returnResponseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收确认
        /// </summary>
        /// <param name="condition">交收确认条件类</param>
        /// <returns>交收确认返回包</returns>
        private IssueDeliverySureResponseVO IssueDeliverySureInfo(IssueDeliverySureConditionVO condition)
        {
            // The request needs the logged-in user's ID and session, so with no current user
            // nothing is sent.
            UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfo == null)
            {
                //用户信息为空
                IssueMemoryData.GetInstance().IssueLogger.Error("交收确认出错，用户信息为空");
                return null;
            }
            IssueDeliverySureRequestVO IssueDeliverySureRequestVO = new IssueDeliverySureRequestVO();
            IssueDeliverySureRequestVO.UserID = UserInfo.UserID;
            IssueDeliverySureRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            IssueDeliverySureRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
            // The "as" cast yields null both when no reply comes back and when the reply is of
            // another response type, so both cases take the empty-reply branch below.
            IssueDeliverySureResponseVO IssueDeliverySureResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(IssueDeliverySureRequestVO) as IssueDeliverySureResponseVO;
            // Only a null reply or a negative RetCode counts as failure. For example, RetCode -1
            // stores the Result through SetRetMessage under "IssueDelivery" and logs
            // "message(-1)", while RetCode 0 passes without logging.
            if (IssueDeliverySureResponseVO == null)
            {
                //返回包为空
                IssueMemoryData.GetInstance().IssueLogger.Error("交收确认出错，返回包为空");
            }
            else if (IssueDeliverySureResponseVO.Result.RetCode < 0)
            {
                //返回包失败
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", IssueDeliverySureResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收确认出错：{0}({1})", IssueDeliverySureResponseVO.Result.RetMessage, IssueDeliverySureResponseVO.Result.RetCode.ToString()));
            }
            // The response is returned even when RetCode is negative, so a non-null result does
            // not by itself mean success.
            return IssueDeliverySureResponseVO;
        }
    }
}
