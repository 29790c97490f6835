/*
 * Submits a trust application to the server through the "SalePurchase" communicator, built from
 * the plan, warehouse, quantity and bill identifiers in a SaleTrustApplyConditionVO.
 * SaleTrustApplyBySync returns the response directly. SaleTrustApplyByAsync wraps the condition
 * and callback in a WaitCallStateVO and queues SaleTrustApplyInfoState, which runs the shared
 * SaleTrustApplyInfo on a pool thread and hands its result to the callback. Null arguments are
 * logged and rejected. Missing user info or user data, a missing response and exceptions all yield
 * null, while a server rejection returns the response with a negative RetCode.
 */
using System;
using System.Threading;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleService;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using SaleService.Enum;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 托管申请操作服务类
    /// </summary>
    public class SaleTrustApplyService
    {
        #region 托管申请（同步）
        /// <summary>
        /// 同步调用托管申请函数
        /// </summary>
        /// <param name="condition">托管申请条件结构类</param>
        /// <returns>托管申请返回包</returns>
        public SaleTrustApplyResponseVO SaleTrustApplyBySync(SaleTrustApplyConditionVO condition)
        {
            // 检查参数合法性
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步托管申请出错，参数condition值为null");
                // A null condition is logged and answered with null rather than thrown.
                return null;
            }

            // 同步调用托管申请函数
            try
            {
                return this.SaleTrustApplyInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步托管申请出错:{0}",ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 托管申请（异步）
        /// <summary>
        /// 异步调用托管申请函数
        /// </summary>
        /// <param name="condition">托管申请条件结构</param>
        /// <param name="callback">回调函数</param>
        public void SaleTrustApplyByAsync(SaleTrustApplyConditionVO condition, WaitCallback callback)
        {
            // 检查参数合法性
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步托管申请出错，参数为null");
                // Rejected arguments queue nothing, so the callback is never called and the log is
                // the only trace.
                return;
            }

            // 将回调函数和请求参数封装到WaitCallStateVO后放入ThreadPool
            WaitCallStateVO requestState = new WaitCallStateVO();
            requestState.RequestCondition = condition;
            requestState.CallBack = callback;
            WaitCallback asyncCallBack = new WaitCallback(this.SaleTrustApplyInfoState);

            // 异步处理请求
            ThreadPool.QueueUserWorkItem(asyncCallBack, requestState);
        }

        /// <summary>
        /// 托管申请的异步回调处理
        /// </summary>
        /// <param name="o">封装了请求参数和回调函数的WaitCallStateVO</param>
        private void SaleTrustApplyInfoState(Object o)
        {
            try
            {
                // The outer catch logs a failed cast or an exception raised inside the caller's
                // callback.
                WaitCallStateVO requestState = (WaitCallStateVO)o;
                SaleTrustApplyConditionVO condition = (SaleTrustApplyConditionVO)requestState.RequestCondition;
                SaleTrustApplyResponseVO retValue;
                try
                {
                    retValue = this.SaleTrustApplyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    retValue = null;
                }
                // If the request throws, the error is logged and the callback gets null.
                requestState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 托管申请（公共部分）
        /// <summary>
        /// 发送托管申请请求
        /// </summary>
        /// <param name="condition">托管申请条件</param>
        /// <returns>返回服务器返回的托管申请结果</returns>
        private SaleTrustApplyResponseVO SaleTrustApplyInfo(SaleTrustApplyConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管申请出错，用户信息为空");
                return null;
            }

            // Without cached user data, the request is not sent and null is returned.
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管申请出错，用户数据为空");
                return null;
            }

            // 填充托管申请请求结构
            SaleTrustApplyRequestVO request = new SaleTrustApplyRequestVO();
            request.UserID = userInfo.UserID;
            request.ApplyQty = condition.ApplyQty;
            request.BillID = condition.BillID;
            request.TrustPlanID = condition.TrustPlanID;
            request.WarehouseID = condition.WarehouseID;
            // The condition's four string fields go into the request unchanged; only SessionID is
            // converted, to text.
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();

            // 向服务器发送请求，接收返回包
            SaleTrustApplyResponseVO saleTrustApplyResponseVO
                = (SaleTrustApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request);
            if (saleTrustApplyResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管申请出错，返回包为空");
                // Returns early so that the RetCode check below never dereferences a null
                // response.
                return null;
            }
            if (saleTrustApplyResponseVO.Result.RetCode < 0)
            {
                // A rejection is pushed to the "SalePurchase" message store and logged, yet the
                // response is still returned, so the caller must check Result.RetCode.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleTrustApplyResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("托管申请出错：{0}({1})",saleTrustApplyResponseVO.Result.RetMessage, saleTrustApplyResponseVO.Result.RetCode.ToString()));
            }

            return saleTrustApplyResponseVO;
        }
        #endregion
    }
}
