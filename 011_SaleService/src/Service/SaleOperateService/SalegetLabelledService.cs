/*
 * Sends a query through the "SaleDelivery" communicator that carries a warehouse, a start and end
 * number and a delivery application ID. SalegetLabelledBySync runs it on the caller's thread;
 * SalegetLabelledByAsync runs it on a thread pool thread and passes the reply to a callback. Both
 * route through SalegetLabelledInfo, which builds the request from the condition plus the
 * logged-in user's ID and session. Replies with a negative RetCode are recorded, logged and still
 * returned. Null means a missing argument, user or reply, or a logged exception.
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
    /// 区间所有可用选号查询服务
    /// </summary>
    public class SalegetLabelledService
    {
        /// <summary>
        /// 区间所有可用选号数据获取
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>签收返回包</returns>
        public SaleGetLabelledResponseVO SalegetLabelledBySync(SalegetLabelledConditionVO condition)
        {
            SaleGetLabelledResponseVO responseVO = null;
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询区间所有可用选号出错，参数condition值为null");
                // A missing condition is logged and reported as null before any request is built.
                return responseVO;
            }
            try
            {
                responseVO = SalegetLabelledInfo(condition);
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询区间所有可用选号出错:{0}", err.Message.ToString()));
            }
            return responseVO;
        }

        /// <summary>
        /// 区间所有可用选号数据获取(异步)
        /// </summary>
        /// <param name="condition">查询条件参数</param>
        /// <param name="callback">回调函数</param>
        public void SalegetLabelledByAsync(SalegetLabelledConditionVO condition, System.Threading.WaitCallback callback)
        {
            // One check covers both arguments, so if either is null nothing is queued and the
            // callback never runs.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询区间所有可用选号出错，参数为null");
                return;
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO stateObj = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            stateObj.RequestCondition = condition;
            stateObj.CallBack = callback;
            System.Threading.WaitCallback call = new System.Threading.WaitCallback(SalegetLabelledInfoState);
            // Returns immediately. The query and then the callback run later on a pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(call, stateObj);
        }

        /// <summary>
        /// 区间所有可用选号数据获取(异步)
        /// </summary>
        /// <param name="o">参数</param>
        private void SalegetLabelledInfoState(object o)
        {
            // If the query throws, the error is logged and the callback gets null; if the
            // callback throws, the error is only logged.
            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO state = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                // The cast matches the condition that SalegetLabelledByAsync stored in
                // RequestCondition.
                SalegetLabelledConditionVO reqVO = (SalegetLabelledConditionVO)state.RequestCondition;
                SaleGetLabelledResponseVO responseVO;
                try
                {
                    responseVO = SalegetLabelledInfo(reqVO);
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
        /// 区间所有可用选号数据获取
        /// </summary>
        /// <param name="condition">参数</param>
        /// <returns>根据返回包</returns>
        private SaleGetLabelledResponseVO SalegetLabelledInfo(SalegetLabelledConditionVO condition)
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("区间所有可用选号查询出错，用户信息为空");
                return null;
            }
            SalegetLabelledRequestVO reqVO = new SalegetLabelledRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.WarehouseID = condition.WarehouseID;
            // StartNO and EndNO are copied unchanged from the condition, so the range bounds are
            // whatever the caller set.
            reqVO.StartNO = condition.StartNO;
            reqVO.EndNO = condition.EndNO;
            reqVO.DeliveryApplyID = condition.DeliveryApplyID;
            // The session value is converted with ToString for the request, while the user ID is
            // taken as is.
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            SaleGetLabelledResponseVO repVO = (SaleGetLabelledResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(reqVO);
            // A null reply is logged here, and the null repVO is returned at the end, so the
            // caller sees null.
            if (repVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("区间所有可用选号查询出错，返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // A negative RetCode is stored under "SaleDelivery" and logged, but the failed
                // reply is still returned, so callers must check Result.RetCode.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", repVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("区间所有可用选号查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }
            
            return repVO;
        }
    }
}
