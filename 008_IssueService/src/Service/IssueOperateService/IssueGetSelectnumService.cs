/*
 * Asks the server for the numbers selected for a delivery application, identified by the
 * condition's DeliveryApplyID, in either blocking or callback form. Each public method checks its
 * arguments, then relies on IssueGetSelectnumInfo. That method takes the user ID and session from
 * CommonMemoryData and sends the request through the "IssueDelivery" communicator. The response
 * object is returned whole, so callers see a negative RetCode themselves. Only a missing user, a
 * missing or mistyped reply, or an exception yields null.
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
    /// 获取交收所选号服务类
    /// </summary>
    public class IssueGetSelectnumService
    {
        /// <summary>
        /// 获取交收所选号服务(同步)
        /// </summary>
        /// <param name="condition">获取交收所选号条件类</param>
        /// <returns>获取交收所选号返回包</returns>
        public IssueGetSelectnumResponseVO IssueGetSelectnumBySync(IssueGetSelectnumConditionVO condition)
        {
            // A null condition is rejected up front, because the query reads DeliveryApplyID from
            // it.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步获取交收所选号出错，参数condition值为null");
                return null;
            }
            try
            {
                // An exception here is logged and replaced by null, so the caller sees the same
                // value as for an empty reply.
                return IssueGetSelectnumInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步获取交收所选号出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 获取交收所选号服务(异步)
        /// </summary>
        /// <param name="condition">获取交收所选号条件类</param>
        /// <param name="callback">回调函数</param>
        public void IssueGetSelectnumByAsync(IssueGetSelectnumConditionVO condition, WaitCallback callback)
        {
            // Both arguments must be present, since the worker neither rechecks the condition nor
            // guards the callback. Rejection is logged only, so the callback is never invoked in
            // that case.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步获取交收所选号出错，参数为null");
                return;
            }
            // The condition and callback are bundled because the thread pool passes exactly one
            // state object to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssueGetSelectnumInfoState);
            // Control returns to the caller immediately; the answer arrives through the callback
            // on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallState对象</param>
        private void IssueGetSelectnumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The condition cast matches the type stored by IssueGetSelectnumByAsync; a
                // different type would throw to the outer catch.
                IssueGetSelectnumConditionVO condition = (IssueGetSelectnumConditionVO)waitCallStateVO.RequestCondition;
                IssueGetSelectnumResponseVO returnResponseVO;
                try
                {
                    returnResponseVO = IssueGetSelectnumInfo(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResponseVO = null;
                }
                // The callback receives the response whatever its RetCode, or null when the query
                // threw or returned nothing.
                waitCallStateVO.CallBack(returnResponseVO);
            }
            catch (Exception ex)
            {
                // If the callback itself throws, the exception stops here and is only logged.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 获取交收所选号
        /// </summary>
        /// <param name="condition">获取交收所选号条件类</param>
        /// <returns>获取交收所选号返回包</returns>
        private IssueGetSelectnumResponseVO IssueGetSelectnumInfo(IssueGetSelectnumConditionVO condition)
        {
            // A missing current user stops the query before a request object exists.
            UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfo == null)
            {
                //用户信息为空
                IssueMemoryData.GetInstance().IssueLogger.Error("交收所选号查询出错，用户信息为空");
                return null;
            }
            IssueGetSelectnumRequestVO IssueGetSelectnumRequestVO = new IssueGetSelectnumRequestVO();
            IssueGetSelectnumRequestVO.UserID = UserInfo.UserID;
            IssueGetSelectnumRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            // A null UserLogoedInfo throws here, and the exception is caught by the sync or async
            // wrapper.
            IssueGetSelectnumRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
            // The reply is cast with "as", so a reply of the wrong type is treated like no reply.
            IssueGetSelectnumResponseVO IssueGetSelectnumResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(IssueGetSelectnumRequestVO) as IssueGetSelectnumResponseVO;
            // Failure means a null reply or a RetCode below zero. For example, RetCode -1 stores
            // the Result under "IssueDelivery" through SetRetMessage and logs "message(-1)".
            if (IssueGetSelectnumResponseVO == null)
            {
                //返回包为空
                IssueMemoryData.GetInstance().IssueLogger.Error("交收所选号查询出错，返回包为空");
            }
            else if (IssueGetSelectnumResponseVO.Result.RetCode < 0)
            {
                //返回包失败
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", IssueGetSelectnumResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收所选号查询出错：{0}({1})", IssueGetSelectnumResponseVO.Result.RetMessage, IssueGetSelectnumResponseVO.Result.RetCode.ToString()));
            }
            // The response is returned even after the failure branch, so a non-null value is not
            // proof of success.
            return IssueGetSelectnumResponseVO;
        }
    }
}
