/*
 * Submits a transfer application, built from commodity, accepting party and quantity, to the
 * server through the "SaleDelivery" communicator. SaleTransferApplyBySync returns the response
 * directly. SaleTransferApplyByAsync wraps the condition and callback in a WaitCallStateVO and
 * queues SaleTransferApplyInfoState, which calls the same private SaleTransferApplyInfo and passes
 * its result to the callback on a pool thread. Null arguments and exceptions are logged rather
 * than thrown, while a server rejection still returns the response with its negative RetCode.
 */
using System;
using System.Threading;
using SaleService.VO.SaleOperateVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using SaleService.Enum;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 过户申请操作服务类
    /// </summary>
    public class SaleTransferApplyService
    {
        #region 过户申请（同步）
        /// <summary>
        /// 同步调用过户申请函数
        /// </summary>
        /// <param name="condition">过户申请条件结构类</param>
        /// <returns>过户申请返回包</returns>
        public SaleTransferApplyResponseVO SaleTransferApplyBySync(SaleTransferApplyConditionVO condition)
        {
            // 检查参数合法性
            if (condition == null)
            {
                // Unlike ConditionRevokeService, a null condition is logged and answered with null
                // rather than thrown.
                SaleMemoryData.GetInstance().SaleLogger.Error("同步过户申请出错，参数condition值为null");
                return null;
            }

            // 同步调用过户申请函数
            try
            {
                return this.SaleTransferApplyInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步过户申请出错:{0}",ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 过户申请（异步）
        /// <summary>
        /// 异步调用过户申请函数
        /// </summary>
        /// <param name="condition">过户申请条件结构</param>
        /// <param name="callback">回调函数</param>
        public void SaleTransferApplyByAsync(SaleTransferApplyConditionVO condition, WaitCallback callback)
        {
            // 检查参数合法性
            if (condition == null || callback == null)
            {
                // If either argument is null, nothing is queued and the callback is never invoked,
                // so an async caller sees the rejection only in the log.
                SaleMemoryData.GetInstance().SaleLogger.Error("异步过户申请出错，参数为null");
                return;
            }

            // 将回调函数和请求参数封装到WaitCallStateVO后放入ThreadPool
            WaitCallStateVO requestState = new WaitCallStateVO();
            requestState.RequestCondition = condition;
            requestState.CallBack = callback;
            WaitCallback asyncCallBack = new WaitCallback(this.SaleTransferApplyInfoState);

            // 异步处理请求
            ThreadPool.QueueUserWorkItem(asyncCallBack, requestState);
        }

        /// <summary>
        /// 过户申请的异步回调处理
        /// </summary>
        /// <param name="o">封装了请求参数和回调函数的WaitCallStateVO</param>
        private void SaleTransferApplyInfoState(Object o)
        {
            try
            {
                // The outer catch covers a failed cast and exceptions thrown by the caller's
                // callback; these are only logged.
                WaitCallStateVO requestState = (WaitCallStateVO)o;
                SaleTransferApplyConditionVO condition = (SaleTransferApplyConditionVO)requestState.RequestCondition;
                SaleTransferApplyResponseVO retValue;
                try
                {
                    retValue = this.SaleTransferApplyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    // The callback still runs after a failure, receiving null.
                    retValue = null;
                }
                requestState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 过户申请（公共部分）
        /// <summary>
        /// 发送过户申请请求
        /// </summary>
        /// <param name="condition">过户申请条件</param>
        /// <returns>返回服务器返回的过户申请结果</returns>
        private SaleTransferApplyResponseVO SaleTransferApplyInfo(SaleTransferApplyConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户申请出错，用户信息为空");
                // Missing user info yields null without contacting the server.
                return null;
            }

            // 填充过户申请请求结构
            SaleTransferApplyRequestVO request = new SaleTransferApplyRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = condition.CommodityID;
            request.AcceptBelongerID = condition.AcceptBelongerID;
            request.AcceptBelongerType = condition.AcceptBelongerType;
            request.TransferQty = condition.TransferQty;
            // The condition fields are copied unchanged; only SessionID is converted, to text.
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();

            // 向服务器发送请求，接收返回包
            SaleTransferApplyResponseVO SaleTransferApplyResponseVO
                = (SaleTransferApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request);
            if (SaleTransferApplyResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户申请出错，返回包为空");
            }
            else if (SaleTransferApplyResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode is published to the "SaleDelivery" message store and logged,
                // but the response is still returned, so callers must read Result.RetCode to tell
                // acceptance from rejection.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", SaleTransferApplyResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("过户申请出错：{0}({1})",SaleTransferApplyResponseVO.Result.RetMessage, SaleTransferApplyResponseVO.Result.RetCode.ToString()));
            }

            // Null here means no response or no user; a non-null value may still carry a
            // rejection.
            return SaleTransferApplyResponseVO;
        }
        #endregion
    }
}
