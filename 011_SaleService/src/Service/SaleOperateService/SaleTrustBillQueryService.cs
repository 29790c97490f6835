/*
 * Queries the "SalePurchase" channel for the trust bills available to the current user for one
 * commodity and warehouse, either blocking or through a thread-pool callback. Both entry points
 * check their arguments and call QuerySaleTrustBillInfo. Before building the request, that method
 * needs both a current user from CommonMemoryData and user data from SaleMemoryData. Missing user
 * state, exceptions and missing replies produce null. A reply with a negative return code is
 * recorded and logged but still returned, so callers must check both null and Result.RetCode.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

using SaleService.VO.SaleOperateVO;
using SaleService.VO;

namespace SaleService.Service.SaleOperateService
{
    public class SaleTrustBillQueryService
    {
        #region 同步可用托管申请仓单查询
        /// <summary>
        /// 同步可用托管申请仓单查询
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        public SaleTrustBillQueryResponseVO QuerySaleTrustBillBySync(SaleTrustBillQueryConditionVO condition)
        {
            if (null == condition)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询可用托管申请仓单出错，参数condition值为null");
                return null;
            }

            // Exceptions are logged with a prefix and turned into null, so the caller of the
            // synchronous method never receives one.
            try
            {
                return QuerySaleTrustBillInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询可用托管申请仓单出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步可用托管申请仓单查询
        /// <summary>
        /// 异步可用托管申请仓单查询
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="callback">异步回调函数</param>
        public void QuerySaleTrustBillByAsync(SaleTrustBillQueryConditionVO condition, WaitCallback callback)
        {
            // When either argument is null, the request is dropped after logging; no work is
            // queued and the callback never runs.
            if (null == condition || null == callback)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询可用托管申请仓单出错，参数为null");
                return;
            }
            // WaitCallStateVO bundles the condition and the callback into the single state object
            // that the thread pool hands to QuerySaleTrustBillInfoState.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback thdCallback = new WaitCallback(QuerySaleTrustBillInfoState);
            ThreadPool.QueueUserWorkItem(thdCallback, waitCallStateVO);
        }

        /// <summary>
        /// 异步可用托管申请仓单查询回调方法
        /// </summary>
        /// <param name="o">异步查询参数</param>
        private void QuerySaleTrustBillInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SaleTrustBillQueryConditionVO condition = (SaleTrustBillQueryConditionVO)waitCallStateVO.RequestCondition;
                SaleTrustBillQueryResponseVO responseVO;
                // Query exceptions are caught here, apart from cast or callback errors, so a
                // failed query still reaches the callback once with null.
                try
                {
                    responseVO = QuerySaleTrustBillInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // The callback receives an object that is either null or a
                // SaleTrustBillQueryResponseVO, and the response may itself carry a negative
                // RetCode.
                waitCallStateVO.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                // A failed query has already handed null to the callback; exceptions here (a bad
                // cast or the callback itself) are logged only.
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 可用托管申请仓单查询
        /// <summary>
        /// 可用托管申请仓单查询
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        private SaleTrustBillQueryResponseVO QuerySaleTrustBillInfo(SaleTrustBillQueryConditionVO condition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("可用托管申请仓单查询出错，用户信息为空");
                return null;
            }
            // User data must be present even though none of its fields are copied into the
            // request; without it, the query returns null before anything is sent.
            UserDataVO userDataVO = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (null == userDataVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("可用托管申请仓单查询出错，用户数据为空");
                return null;
            }
            // The request combines the current user's ID and session with just two condition
            // fields, the commodity and the warehouse.
            SaleTrustBillQueryRequestVO saleTrustBillQueryRequestVO = new SaleTrustBillQueryRequestVO();
            saleTrustBillQueryRequestVO.UserID = userInfoVO.UserID;
            saleTrustBillQueryRequestVO.CommodityID = condition.CommodityID;
            saleTrustBillQueryRequestVO.WarehouseID = condition.WarehouseID;
                        
            saleTrustBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            SaleTrustBillQueryResponseVO saleTrustBillQueryResponseVO = (SaleTrustBillQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(saleTrustBillQueryRequestVO);
            // A null reply is logged and falls through to the return, so the caller gets null.
            if (null == saleTrustBillQueryResponseVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("可用托管申请仓单查询出错，返回包为空");
            }
            else 
            {
                // On a negative RetCode, the result goes to SetRetMessage under "SalePurchase" and
                // is logged as message(code); the response is still returned unchanged.
                if (saleTrustBillQueryResponseVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleTrustBillQueryResponseVO.Result);

                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("可用托管申请仓单查询出错：{0}({1})", saleTrustBillQueryResponseVO.Result.RetMessage, saleTrustBillQueryResponseVO.Result.RetCode.ToString()));
                }
            }

            return saleTrustBillQueryResponseVO;
        }
        #endregion
    }
}
