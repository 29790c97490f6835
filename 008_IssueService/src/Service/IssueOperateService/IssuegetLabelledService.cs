/*
 * Queries every available number within a range for a warehouse and delivery application, in
 * blocking or callback form. The public methods check their arguments, then call
 * IssuegetLabelledInfo. That method copies WarehouseID, StartNO, EndNO and DeliveryApplyID from
 * the condition, adds the current user's ID and session, and sends the request through the
 * "IssueDelivery" communicator. The response object comes back whole even when RetCode is
 * negative. Null comes back only for a missing user, a missing or mistyped reply, or an exception.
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
    /// 区间所有可用选号查询服务类
    /// </summary>
    public class IssuegetLabelledService
    {
        /// <summary>
        /// 区间所有可用选号查询服务(同步)
        /// </summary>
        /// <param name="condition">区间所有可用选号查询条件类</param>
        /// <returns>区间所有可用选号查询返回包</returns>
        public IssueGetLabelledResponseVO IssuegetLabelledBySync(IssuegetLabelledConditionVO condition)
        {
            // A null condition is refused before any lookup, since four request fields are read
            // from it.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询区间所有可用选号出错，参数condition值为null");
                return null;
            }
            try
            {
                // Any exception is logged by message and turned into null, matching the value
                // returned for an empty reply.
                return IssuegetLabelledInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询区间所有可用选号出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 区间所有可用选号查询服务(异步)
        /// </summary>
        /// <param name="condition">区间所有可用选号查询条件类</param>
        /// <param name="callback">回调函数</param>
        public void IssuegetLabelledByAsync(IssuegetLabelledConditionVO condition, WaitCallback callback)
        {
            // The worker invokes the callback without checking it, so both arguments are required.
            // A rejected call is only logged and the callback never fires.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询区间所有可用选号出错，参数为null");
                return;
            }
            // The thread pool passes one state object, so the condition and callback are packed
            // together here.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssuegetLabelledInfoState);
            // The call returns at once; results are delivered to the callback on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallState对象</param>
        private void IssuegetLabelledInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The cast expects the IssuegetLabelledConditionVO stored by
                // IssuegetLabelledByAsync; a mismatch throws into the outer catch and the callback
                // is skipped.
                IssuegetLabelledConditionVO condition = (IssuegetLabelledConditionVO)waitCallStateVO.RequestCondition;
                IssueGetLabelledResponseVO returnResponseVO;
                try
                {
                    returnResponseVO = IssuegetLabelledInfo(condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResponseVO = null;
                }
                // The callback receives the raw response whatever its RetCode, or null after an
                // exception.
                waitCallStateVO.CallBack(returnResponseVO);
            }
            catch (Exception ex)
            {
                // An exception from the callback itself ends here and is only logged.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 区间所有可用选号查询
        /// </summary>
        /// <param name="condition">区间所有可用选号查询条件类</param>
        /// <returns>区间所有可用选号查询返回包</returns>
        private IssueGetLabelledResponseVO IssuegetLabelledInfo(IssuegetLabelledConditionVO condition)
        {
            // With no current user, the request cannot carry a user ID or session, so null is
            // returned.
            UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfo == null)
            {
                //用户信息为空
                IssueMemoryData.GetInstance().IssueLogger.Error("区间所有可用选号查询出错，用户信息为空");
                return null;
            }
            IssuegetLabelledRequestVO IssuegetLabelledRequestVO = new IssuegetLabelledRequestVO();
            IssuegetLabelledRequestVO.UserID = UserInfo.UserID;
            IssuegetLabelledRequestVO.WarehouseID = condition.WarehouseID;
            // StartNO and EndNO are copied as given; nothing here checks their order, WarehouseID,
            // or DeliveryApplyID.
            IssuegetLabelledRequestVO.StartNO = condition.StartNO;
            IssuegetLabelledRequestVO.EndNO = condition.EndNO;
            IssuegetLabelledRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            // A null UserLogoedInfo throws here, and the wrapper that called this method catches
            // and logs it.
            IssuegetLabelledRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
            // A reply of another type is mapped to null by "as", just like a missing reply.
            IssueGetLabelledResponseVO IssuegetLabelledResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(IssuegetLabelledRequestVO) as IssueGetLabelledResponseVO;
            // Only a null reply or a negative RetCode counts as failure. For example, RetCode -1
            // records the Result under "IssueDelivery" and logs "message(-1)".
            if (IssuegetLabelledResponseVO == null)
            {
                //返回包为空
                IssueMemoryData.GetInstance().IssueLogger.Error("区间所有可用选号查询出错，返回包为空");
            }
            else if (IssuegetLabelledResponseVO.Result.RetCode < 0)
            {
                //返回包失败
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", IssuegetLabelledResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("区间所有可用选号查询出错：{0}({1})", IssuegetLabelledResponseVO.Result.RetMessage, IssuegetLabelledResponseVO.Result.RetCode.ToString()));
            }
            // The response is returned even when the failure branch ran, so callers must check
            // RetCode before reading the numbers.
            return IssuegetLabelledResponseVO;
        }
    }
}
