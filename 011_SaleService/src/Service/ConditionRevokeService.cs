/*
 * Revokes conditional orders on the server, sending one request per order number and collecting
 * the server's responses. ConditionRevokeBySync blocks and returns the list.
 * ConditionRevokeByAsync packs the condition and callback into a WaitCallStateVO and queues
 * ConditionRevokeState on the thread pool. Both paths end in the private ConditionRevoke, which
 * sends through the "SaleTrader" communicator held by the SaleMemoryData singleton and takes the
 * user and session from CommonMemoryData. After the argument checks, any failure is logged and
 * turned into an empty list instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleService.VO;
using SaleService;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using SaleService.Enum;

namespace SaleService.Service
{
    /// <summary>
    /// 条件下单撤销委托单服务类
    /// </summary>
    public class ConditionRevokeService
    {
        #region 条件下单撤销委托单（同步）
        /// <summary>
        /// 同步条件下单撤销委托单
        /// </summary>
        /// <param name="conditionRevokeConditionVO">条件下单撤销委托单条件结构</param>
        /// <returns>返回包</returns>
        public List<ConditionRevokeResponseVO> ConditionRevokeBySync(ConditionRevokeConditionVO conditionRevokeConditionVO)
        {
            // 检查参数
            if (conditionRevokeConditionVO == null)
            {
                // Only a null argument escapes as an exception; anything thrown later is logged
                // and swallowed.
                throw new ArgumentException("同步条件下单撤销委托单出错，参数conditionRevokeConditionVO值为null");
            }

            // 同步调用条件撤销委托单函数
            try
            {
                return this.ConditionRevoke(conditionRevokeConditionVO);
            }
            catch (Exception ex)
            {
                // Any exception from ConditionRevoke, such as missing user info or a null
                // ConditionOrderNo list, is logged and the caller gets an empty list, so an empty
                // result looks the same as nothing revoked.
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return new List<ConditionRevokeResponseVO>();                
            }
        }
        #endregion

        #region 条件下单撤销委托单（异步）
        /// <summary>
        /// 异步条件下单撤销委托单
        /// </summary>
        /// <param name="conditionRevokeConditionVO">条件下单撤销委托单条件结构</param>
        /// <param name="callback">回调函数</param>
        public void ConditionRevokeByAsync(ConditionRevokeConditionVO conditionRevokeConditionVO, WaitCallback callback)
        {
            // 检查参数
            if (conditionRevokeConditionVO == null)
            {
                throw new ArgumentException("异步条件下单撤销委托单出错，参数conditionRevokeConditionVO值为null");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步条件下单撤销委托单出错，参数callback值为null");
            }

            // 将回调函数和请求参数封装到WaitCallStateVO后放入ThreadPool
            WaitCallStateVO requestState = new WaitCallStateVO();
            requestState.RequestCondition = conditionRevokeConditionVO;
            requestState.CallBack = callback;
            // This method returns as soon as the item is queued; the network calls and the
            // callback run later on a pool thread.
            WaitCallback asyncCallBack = new WaitCallback(this.ConditionRevokeState);

            // 异步处理请求
            ThreadPool.QueueUserWorkItem(asyncCallBack, requestState);
        }

        /// <summary>
        /// 条件下单撤销委托单的异步回调处理
        /// </summary>
        /// <param name="o">请求参数</param>
        private void ConditionRevokeState(Object o)
        {
            if (o == null)
            {
                throw new Exception("条件下单撤销委托单出错,参数为空");
            }

            try
            {
                // The outer try also covers these casts and the callback itself, so a wrong state
                // type or an exception inside the caller's callback is only logged.
                WaitCallStateVO requestState = (WaitCallStateVO)o;
                ConditionRevokeConditionVO conditionRevokeConditionVO = (ConditionRevokeConditionVO)requestState.RequestCondition;
                List<ConditionRevokeResponseVO> retValue;
                try
                {
                    retValue = this.ConditionRevoke(conditionRevokeConditionVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    // A failed revoke still reaches the callback as an empty list, so the caller
                    // is notified whenever the casts succeed.
                    retValue = new List<ConditionRevokeResponseVO>();
                }
                requestState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 条件下单撤销委托单（公共）
        /// <summary>
        /// 条件下单撤销委托单：根据用户提供的下单号，向服务器发起条件下单撤销委托单请求,记录服务器返回的结果
        /// </summary>
        /// <param name="ConditionRevokeReqVO">条件下单撤销委托单条件结构</param>
        /// <returns>服务器返回的条件下单撤销委托单结果集合</returns>
        private List<ConditionRevokeResponseVO> ConditionRevoke(ConditionRevokeConditionVO ConditionRevokeReqVO)
        {
            // A missing user is thrown rather than logged, so both public entry points turn it
            // into an empty list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("条件下单撤销委托单出错，用户信息为空");
            }

            // 填充条件下单撤销委托单请求结构
            List<ConditionRevokeResponseVO> returnValue = new List<ConditionRevokeResponseVO>();
            // One request object is reused for every order number; only ConditionOrderNo changes
            // between sends.
            ConditionRevokeRequestVO request = new ConditionRevokeRequestVO();
            request.UserID = userInfo.UserID;            
            request.CustomerID = ConditionRevokeReqVO.CustomerID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // Example: order numbers 11, 12 and 13, where 12 gets no response and 13 returns
            // RetCode -1, yield a two-item list holding the responses for 11 and 13. An empty
            // ConditionOrderNo list sends nothing and returns an empty list.
            for (int i = 0; i < ConditionRevokeReqVO.ConditionOrderNo.Count; i++)
            {
                request.ConditionOrderNo = ConditionRevokeReqVO.ConditionOrderNo[i];

                // 向服务器发送请求、接接受返回包
                ConditionRevokeResponseVO conditionRevokeResponseVO
                    = (ConditionRevokeResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request);

                // A null response is logged and left out of the result, so the list can be shorter
                // than the input and its positions need not line up with the order numbers.
                if (conditionRevokeResponseVO == null)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("条件下单撤销委托单出错：返回包为空");
                }
                else
                {
                    // A negative RetCode means the server rejected this revoke. The result is
                    // pushed to the message store under "SaleTrader" and the response is still
                    // added, so callers must check RetCode on each entry.
                    if (conditionRevokeResponseVO.Result.RetCode < 0)
                    {
                        // 记录返回状态供另外处理，并报错
                        SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", conditionRevokeResponseVO.Result);
                        SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("条件下单撤销委托单出错：{0}({1})",conditionRevokeResponseVO.Result.RetMessage, conditionRevokeResponseVO.Result.RetCode.ToString()));
                    }

                    returnValue.Add(conditionRevokeResponseVO);
                }
            }

            return returnValue;
        }
        #endregion
    }
}
