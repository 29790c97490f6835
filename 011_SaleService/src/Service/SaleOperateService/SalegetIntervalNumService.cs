/*
 * Looks up the number-selection range for one delivery application, either synchronously or on a
 * thread pool thread. Both paths call SalegetIntervalNumInfo, which sends the delivery apply ID
 * with the current user's ID and session through the "SaleDelivery" communicator. A missing user
 * or an empty reply gives null, but a reply with a negative RetCode is still returned after its
 * result is recorded and logged, so callers must check RetCode as well as null.
 */
using System;
using System.Threading;

using Crypt.Util;

using UtilCommon;

using SaleService.VO.SaleOperateVO;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 选号区间查询
    /// </summary>
    public class SalegetIntervalNumService
    {
        /// <summary>
        /// 同步查询
        /// </summary>
        /// <param name="condition">查询条件（VO）</param>
        /// <returns></returns>
        public SaleGetIntervalNumResponseVO SalegetIntervalNumBySync(SalegetIntervalNumConditionVO condition)
        {
            // A null condition is logged and answered with null; exceptions thrown by the query
            // are handled the same way below.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询选号区间出错，参数condition值为null");
                return null;
            }
            try
            {
                return SalegetIntervalNumInfo(condition);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询选号区间出错:{0}", e.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="condition">查询条件（VO）</param>
        /// <param name="callback">访问完毕后的回调方法</param>
        public void SalegetIntervalNumByAsync(SalegetIntervalNumConditionVO condition, WaitCallback callback)
        {
            // With either argument null nothing is queued and the callback never runs.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询选号区间出错，参数为null");
                return;
            }
            // The condition and the callback are bundled into the one state object that the pool
            // passes to SalegetIntervalNumInfoState.
            WaitCallStateVO waitCall = new WaitCallStateVO();

            waitCall.RequestCondition = condition;
            waitCall.CallBack = callback;

            WaitCallback SalegetIntervalNumCallback = new WaitCallback(SalegetIntervalNumInfoState);
            // Returns immediately; the query and the callback run later on a pool thread.
            ThreadPool.QueueUserWorkItem(SalegetIntervalNumCallback, waitCall);
        }
        /// <summary>
        /// 异步查询异步线程
        /// </summary>
        /// <param name="o">传入异步查询的条件以及异步查询后的回调方法组成的VO</param>
        private void SalegetIntervalNumInfoState(Object o)
        {
            try
            {
                // A direct cast is used because the state is always the WaitCallStateVO queued by
                // SalegetIntervalNumByAsync; an exception thrown by the callback itself reaches
                // the outer catch and is only logged.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                SalegetIntervalNumConditionVO condition = (SalegetIntervalNumConditionVO)stateVO.RequestCondition;
                SaleGetIntervalNumResponseVO response;
                try
                {
                    response = SalegetIntervalNumInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    response = null;
                }
                // The callback receives null on any handled failure, or a response whose RetCode
                // is negative; if the query throws, the exception is logged and the callback
                // receives null.
                stateVO.CallBack(response);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }
        /// <summary>
        /// 选号区间查询具体实现
        /// </summary>
        /// <param name="condition">查询条件（VO）</param>
        /// <returns></returns>
        private SaleGetIntervalNumResponseVO SalegetIntervalNumInfo(SalegetIntervalNumConditionVO condition)
        {
            // Without a logged-in user no request is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("选号区间查询出错，用户信息为空");
                return null;
            }
            SalegetIntervalNumRequestVO request = new SalegetIntervalNumRequestVO();
            request.UserID = userInfo.UserID;

            request.DeliveryApplyID = condition.DeliveryApplyID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // The reply comes from the "SaleDelivery" entry of SaleCommunicates and is cast to the
            // response type for this request.
            SaleGetIntervalNumResponseVO response = (SaleGetIntervalNumResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("选号区间查询出错，返回包为空");
                return null;
            }
            // The error result is stored through SetRetMessage and logged with both message and
            // code, e.g. "message(-1)" for RetCode -1, yet the response itself goes back to the
            // caller.
            if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("选号区间查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode));
                return response;
            }

            return response;
        }
    }
}
