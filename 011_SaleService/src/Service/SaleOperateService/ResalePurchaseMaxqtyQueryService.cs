/*
 * Asks the "SalePurchase" channel for the maximum quantity the current user may subscribe under
 * one sale plan, either synchronously or through a thread-pool callback. Both entry points end in
 * QueryResalePurchaseMaxqtyInfo. That method combines the caller's SalePlanID with the logged-in
 * user's ID and session from CommonMemoryData. A reply with a negative return code is logged and
 * recorded, but the reply is still returned. Callers therefore need to check Result.RetCode as
 * well as testing for null.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleService.VO.SaleOperateVO;

namespace SaleService.Service.SaleOperateService
{
    public class ResalePurchaseMaxqtyQueryService
    {
        #region 同步最大可申购量查询
        /// <summary>
        /// 同步最大可申购量查询
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>查询结果</returns>
        public ResalePurchaseMaxqtyQueryResponseVO QueryResalePurchaseMaxqtyBySync(ResalePurchaseMaxqtyQueryConditionVO condition)
        {
            if (null == condition)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }

            // Any exception from the query is logged with a prefix and turned into null, so the
            // synchronous path never throws to its caller.
            try
            {
                return QueryResalePurchaseMaxqtyInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询最大可申购量出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步最大可申购量查询
        /// <summary>
        /// 异步最大可申购量查询
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="callback">异步回调函数</param>
        public void QueryResalePurchaseMaxqtyByAsync(ResalePurchaseMaxqtyQueryConditionVO condition, WaitCallback callback)
        {
            // One combined check covers both arguments; when either is null, nothing is queued and
            // the callback is never invoked.
            if (null == condition || null == callback)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback thdCallback = new WaitCallback(QueryResalePurchaseMaxqtyInfoState);
            // Returns once the work item is queued; the result reaches the callback later on a
            // pool thread.
            ThreadPool.QueueUserWorkItem(thdCallback, waitCallStateVO);
        }

        /// <summary>
        /// 异步最大可申购量查询回调方法
        /// </summary>
        /// <param name="o">异步查询参数</param>
        private void QueryResalePurchaseMaxqtyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ResalePurchaseMaxqtyQueryConditionVO condition = (ResalePurchaseMaxqtyQueryConditionVO)waitCallStateVO.RequestCondition;
                ResalePurchaseMaxqtyQueryResponseVO responseVO;
                // This inner try separates query failures from everything else: a failing query is
                // logged and replaced by null, so the callback still runs once.
                try
                {
                    responseVO = QueryResalePurchaseMaxqtyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // The callback gets the response as an object, which may be null or may carry a
                // negative RetCode, and has to cast it to ResalePurchaseMaxqtyQueryResponseVO.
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

        #region 最大可申购量查询
        /// <summary>
        /// 最大可申购量查询
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        private ResalePurchaseMaxqtyQueryResponseVO QueryResalePurchaseMaxqtyInfo(ResalePurchaseMaxqtyQueryConditionVO condition)
        {
            // Without a current user there is no UserID or session to send, so the query stops
            // here with null before any request is built.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }
            ResalePurchaseMaxqtyQueryRequestVO resalePurchaseMaxqtyQueryRequestVO = new ResalePurchaseMaxqtyQueryRequestVO();
            resalePurchaseMaxqtyQueryRequestVO.UserID = userInfoVO.UserID;
            resalePurchaseMaxqtyQueryRequestVO.SalePlanID = condition.SalePlanID;
            // The session of the logged-in user is sent as a string, together with the user's ID
            // and the plan ID taken from the condition.
            resalePurchaseMaxqtyQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            ResalePurchaseMaxqtyQueryResponseVO resalePurchaseMaxqtyQueryResponseVO = (ResalePurchaseMaxqtyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(resalePurchaseMaxqtyQueryRequestVO);
            // A missing reply is only logged; the null falls through to the return below.
            if (null == resalePurchaseMaxqtyQueryResponseVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("最大可申购量查询出错，返回包为空");
            }
            else
            {
                // For RetCode < 0, the failing result is passed to SetRetMessage under
                // "SalePurchase" and logged as message(code). The response object is not cleared,
                // so it is returned as is.
                if (resalePurchaseMaxqtyQueryResponseVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", resalePurchaseMaxqtyQueryResponseVO.Result);

                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("最大可申购量查询出错：{0}({1})", resalePurchaseMaxqtyQueryResponseVO.Result.RetMessage, resalePurchaseMaxqtyQueryResponseVO.Result.RetCode.ToString()));
                }
            }

            return resalePurchaseMaxqtyQueryResponseVO;
        }
        #endregion
    }
}
