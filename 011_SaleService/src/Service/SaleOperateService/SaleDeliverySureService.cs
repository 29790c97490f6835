/*
 * Sends a delivery confirmation for one delivery application through the "SaleDelivery"
 * communicator. SaleDeliverySureBySync does this on the caller's thread; SaleDeliverySureByAsync
 * does it on a thread pool thread and passes the reply to a callback. Both call
 * SaleDeliverySureInfo, which builds the request from the condition's DeliveryApplyID plus the
 * logged-in user's ID and session. A reply with a negative RetCode is recorded and logged but
 * still returned, so callers have to check Result.RetCode. Null stands for a missing argument,
 * user or reply, or for a logged exception.
 */
using System;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using UtilLog;
using SaleService.VO.SaleOperateVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 买卖交收确认服务
    /// </summary>
    public class SaleDeliverySureService
    {
        /// <summary>
        /// 买卖交收确认数据获取
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>签收返回包</returns>
        public SaleDeliverySureResponseVO SaleDeliverySureBySync(SaleDeliverySureConditionVO condition)
        {
            SaleDeliverySureResponseVO responseVO = null;
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步交收确认出错，参数condition值为null");
                // responseVO is still null here, so a missing condition is reported as null
                // without contacting the server.
                return responseVO;
            }
            try
            {
                responseVO = SaleDeliverySureInfo(condition);
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步交收确认出错:{0}", err.Message.ToString()));
            }
            return responseVO;
        }

        /// <summary>
        /// 买卖交收确认数据获取(异步)
        /// </summary>
        /// <param name="condition">查询条件参数</param>
        /// <param name="callback">回调函数</param>
        public void SaleDeliverySureByAsync(SaleDeliverySureConditionVO condition, System.Threading.WaitCallback callback)
        {
            // One check covers both arguments, so the log does not say which was null. Nothing is
            // queued in either case.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步交收确认出错，参数为null");
                return;
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO stateObj = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            stateObj.RequestCondition = condition;
            stateObj.CallBack = callback;
            System.Threading.WaitCallback call = new System.Threading.WaitCallback(SaleDeliverySureInfoState);
            // Returns at once. The request and then the callback run later on a pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(call, stateObj);
        }

        /// <summary>
        /// 买卖交收确认数据获取(异步)
        /// </summary>
        /// <param name="o">参数</param>
        private void SaleDeliverySureInfoState(object o)
        {
            // If the request throws, the error is logged and the callback gets null; an exception
            // from the callback itself is only logged.
            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO state = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                // RequestCondition holds the condition stored by SaleDeliverySureByAsync, so this
                // cast matches what was queued.
                SaleDeliverySureConditionVO reqVO = (SaleDeliverySureConditionVO)state.RequestCondition;
                SaleDeliverySureResponseVO responseVO;
                try
                {
                    responseVO = SaleDeliverySureInfo(reqVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }
                state.CallBack(responseVO);
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }
        }

        /// <summary>
        /// 买卖交收确认数据获取
        /// </summary>
        /// <param name="condition">参数</param>
        /// <returns>根据返回包</returns>
        private SaleDeliverySureResponseVO SaleDeliverySureInfo(SaleDeliverySureConditionVO condition)
        {
            // User ID and session come from the shared logged-in user record; only DeliveryApplyID
            // is taken from the condition.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收确认出错，用户信息为空");
                return null;
            }
            SaleDeliverySureRequestVO reqVO = new SaleDeliverySureRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.DeliveryApplyID = condition.DeliveryApplyID;
            // The session value is converted with ToString before it goes into the request.
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            SaleDeliverySureResponseVO repVO = (SaleDeliverySureResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(reqVO);
            if (repVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收确认出错，返回包为空");
                return null;
            }
            // A negative RetCode is stored under "SaleDelivery" and logged. Unlike a null reply,
            // it does not become null: the reply falls through and is returned.
            if (repVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", repVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("交收确认出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }

            return repVO;
        }
    }
}
