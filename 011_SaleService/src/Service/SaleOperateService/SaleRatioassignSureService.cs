/*
 * Submits a confirmation carrying the condition's AssignID and AssignQty for the logged-in user,
 * through the communicator stored under "SalePurchase". Both entry points go through
 * SaleRatioassignSureInfo. Unlike the query services beside it, that method returns the server's
 * response even when its RetCode is negative. Callers get null only for a null condition, no
 * logged-in user, no response or a thrown exception. In every other case they must read
 * Result.RetCode themselves to tell acceptance from rejection. Null arguments on the asynchronous
 * path produce no callback.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    ///  比例配售确认服务
    ///  完成比例配售确认
    /// </summary>
    public class SaleRatioassignSureService
    {
        /// <summary>
        /// 此方法同步进行比例配售确认
        /// </summary>
        /// <returns>比例配售确认返回包</returns>
        public SaleRatioassignSureResponseVO SaleRatioassignSureBySync(SaleRatioassignSureConditionVO condition)
        {
            // A null condition is logged and yields null, the same value as a missing response.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步比例配售出错，参数condition值为null");
                return null;
            }
            // Exceptions while building or sending the confirmation are logged with a prefix and
            // returned as null.
            try
              {
                  return SaleRatioassignSureInfo(condition);
              }
              catch (Exception ex)
              {
                  SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步比例配售出错:{0}", ex.Message.ToString()));
                  return null;
              }
        }

        /// <summary>
        /// 此方法异步进行比例配售确认
        /// </summary>
        /// <param name="callback"> 回调方法</param>
        public void SaleRatioassignSureByAsync(SaleRatioassignSureConditionVO condition, WaitCallback callback)
        {
            // Null arguments stop the call before anything is queued, and no callback follows.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步比例配售出错，参数为null");
                return;
            }
            // The pool work item takes one state object, so the condition and the callback are
            // packed together.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = condition;
            callStateVO.CallBack = callback;
            WaitCallback queryAsyncCallback = new WaitCallback(SaleRatioassignSureInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callStateVO);
        }

        /// <summary>
        /// 比例配售由任务队列异步调用
        /// </summary>
        /// <param name="o">回调委托</param>
        private void SaleRatioassignSureInfoState(object o)
        {
            // The inner catch passes null to the callback when the submission throws. The outer
            // catch only logs, covering a bad cast of o and exceptions thrown by the callback.
            try
            {
                WaitCallStateVO callStateVO = (WaitCallStateVO)o;
                SaleRatioassignSureConditionVO condition = (SaleRatioassignSureConditionVO)callStateVO.RequestCondition;
                WaitCallback callback = callStateVO.CallBack;
                SaleRatioassignSureResponseVO saleRatioassignSureResponseVO;
                try
                {
                    saleRatioassignSureResponseVO = SaleRatioassignSureInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleRatioassignSureResponseVO = null;
                }
                // The callback runs on the pool thread. It receives the response, which may carry
                // a negative RetCode, or null.
                callback(saleRatioassignSureResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 提交比例配售确认
        /// </summary>
        /// <returns>比例配售确认返回包</returns>
        private SaleRatioassignSureResponseVO SaleRatioassignSureInfo(SaleRatioassignSureConditionVO condition)
        {
            // Without a logged-in user, nothing is sent and null is returned.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售出错，用户信息为空");
                return null;
            }

            SaleRatioassignSureRequestVO saleRatioassignSureRequestVO = new SaleRatioassignSureRequestVO();
            saleRatioassignSureRequestVO.UserID = curUserInfo.UserID;
            // AssignID and AssignQty are copied unchanged from the condition; this method does not
            // check them.
            saleRatioassignSureRequestVO.AssignID = condition.AssignID;
            saleRatioassignSureRequestVO.AssignQty = condition.AssignQty;
            saleRatioassignSureRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The cast assumes that the "SalePurchase" communicator answers this request with a
            // SaleRatioassignSureResponseVO.
            SaleRatioassignSureResponseVO saleRatioassignSureResponseVO = (SaleRatioassignSureResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].
                GetRepsonseVOByRequestVO(saleRatioassignSureRequestVO);
            if (saleRatioassignSureResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售出错，返回包为空");
            }
            else if (saleRatioassignSureResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode stores the Result via SetRetMessage and logs it, but the
                // response is still returned below.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleRatioassignSureResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("比例配售出错：{0}({1})", saleRatioassignSureResponseVO.Result.RetMessage, saleRatioassignSureResponseVO.Result.RetCode.ToString()));
            }
            // The response object is returned for both success and rejection. The result is null
            // only when no response came back.
            return saleRatioassignSureResponseVO;
        }
    }
}
