/*
 * Looks up the number interval available for choosing numbers under a delivery application,
 * identified by DeliveryApplyID, in blocking or callback form. The public methods validate their
 * arguments and call IssuegetIntervalNumInfo. That method attaches the current user's ID and
 * session and sends the request through the "IssueDelivery" communicator. The full response is
 * returned even when RetCode signals failure, so callers check Result.RetCode. Null means no user,
 * no usable reply, or a caught exception.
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
    /// 选号区间查询服务类
    /// </summary>
    public class IssuegetIntervalNumService
    {
        /// <summary>
        /// 选号区间查询服务(同步)
        /// </summary>
        /// <param name="condition">选号区间查询条件类</param>
        /// <returns>选号区间查询返回包</returns>
        public IssueGetIntervalNumResponseVO IssuegetIntervalNumBySync(IssuegetIntervalNumConditionVO condition)
        {
            // The query reads DeliveryApplyID from the condition, so a null condition is rejected
            // before any work.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询选号区间出错，参数condition值为null");
                return null;
            }
            try
            {
                // An exception is logged and turned into null, so the caller cannot tell it apart
                // from an empty reply.
                return IssuegetIntervalNumInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询选号区间出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 选号区间查询服务(异步)
        /// </summary>
        /// <param name="condition">选号区间查询条件类</param>
        /// <param name="callback">回调函数</param>
        public void IssuegetIntervalNumByAsync(IssuegetIntervalNumConditionVO condition, WaitCallback callback)
        {
            // The worker calls the callback unconditionally, so both arguments must be non-null. A
            // rejected call is only logged and the callback never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询选号区间出错，参数为null");
                return;
            }
            // The condition and callback share the thread pool's single state argument through
            // this WaitCallStateVO.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssuegetIntervalNumInfoState);
            // This returns immediately; the outcome reaches the callback on a pool thread, not on
            // the calling thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallState对象</param>
        private void IssuegetIntervalNumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The cast expects the IssuegetIntervalNumConditionVO stored by
                // IssuegetIntervalNumByAsync; anything else throws to the outer catch.
                IssuegetIntervalNumConditionVO condition = (IssuegetIntervalNumConditionVO)waitCallStateVO.RequestCondition;
                IssueGetIntervalNumResponseVO returnResponseVO;
                try
                {
                    returnResponseVO = IssuegetIntervalNumInfo(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResponseVO = null;
                }
                // The callback gets the response regardless of its RetCode, or null after an
                // exception or an empty reply.
                waitCallStateVO.CallBack(returnResponseVO);
            }
            catch (Exception ex)
            {
                // An exception thrown by the callback is caught here and only logged.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 选号区间查询
        /// </summary>
        /// <param name="condition">选号区间查询条件类</param>
        /// <returns>选号区间查询返回包</returns>
        private IssueGetIntervalNumResponseVO IssuegetIntervalNumInfo(IssuegetIntervalNumConditionVO condition)
        {
            // No current user means no request is sent and null is returned.
            UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfo == null)
            {
                //用户信息为空
                IssueMemoryData.GetInstance().IssueLogger.Error("选号区间查询出错，用户信息为空");
                return null;
            }
            IssuegetIntervalNumRequestVO IssuegetIntervalNumRequestVO = new IssuegetIntervalNumRequestVO();
            IssuegetIntervalNumRequestVO.UserID = UserInfo.UserID;
            IssuegetIntervalNumRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            // If UserLogoedInfo is null this line throws; the sync or async wrapper catches and
            // logs it.
            IssuegetIntervalNumRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
            // The reply is cast with "as", so a reply of the wrong type and no reply both become
            // null.
            IssueGetIntervalNumResponseVO IssuegetIntervalNumResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(IssuegetIntervalNumRequestVO) as IssueGetIntervalNumResponseVO;
            // Failure is a null reply or a negative RetCode; for example, -1 is stored under
            // "IssueDelivery" through SetRetMessage and logged as "message(-1)".
            if (IssuegetIntervalNumResponseVO == null)
            {
                //返回包为空
                IssueMemoryData.GetInstance().IssueLogger.Error("选号区间查询出错，返回包为空");
            }
            else if (IssuegetIntervalNumResponseVO.Result.RetCode < 0)
            {
                //返回包失败
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", IssuegetIntervalNumResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("选号区间查询出错：{0}({1})", IssuegetIntervalNumResponseVO.Result.RetMessage, IssuegetIntervalNumResponseVO.Result.RetCode.ToString()));
            }
            // The response is returned even after a failure was logged, so a non-null value does
            // not mean success.
            return IssuegetIntervalNumResponseVO;
        }
    }
}
