/*
 * Fetches the list of trust plans for the current user from the "SalePurchase" channel, either
 * synchronously or through a thread-pool callback. Both paths call QuerySaleTrustplan. It takes
 * the user ID and session from CommonMemoryData, sends a request with no other criteria, and
 * unwraps the reply's result collection. A missing user, a missing reply, a negative return code
 * or an exception yields null rather than a partial list.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleService.Service.SaleOperateService
{
    public class SaleTrustplanQueryService
    {
        #region 同步托管计划查询
        /// <summary>
        /// 同步托管计划查询
        /// </summary>
        /// <returns>查询结果</returns>
        public System.Collections.Generic.List<SaleTrustplanQueryResultCollectionVO> QuerySaleTrustplanBySync()
        {
            // Exceptions are logged with a prefix and mapped to null, so the synchronous caller
            // only needs a null check.
            try
            {
                return QuerySaleTrustplan();
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询托管计划出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步托管计划查询
        /// <summary>
        /// 异步托管计划查询
        /// </summary>
        /// <param name="callback">异步回调函数</param>
        public void QuerySaleTrustplanByAsync(WaitCallback callback)
        {
            // No state object is built here: the caller's callback itself is passed as the
            // thread-pool state, and it is not checked for null before queuing.
            WaitCallback thdCallback = new WaitCallback(QuerySaleTrustplanState);
            ThreadPool.QueueUserWorkItem(thdCallback, callback);
        }

        /// <summary>
        /// 异步托管计划查询回调方法
        /// </summary>
        /// <param name="o">异步查询参数</param>
        private void QuerySaleTrustplanState(Object o)
        {
            try
            {
                // The state is the caller's callback. If it is null, invoking it below throws and
                // the outer catch only logs, so no result is delivered.
                WaitCallback waitCallback = (WaitCallback)o;
                System.Collections.Generic.List<SaleTrustplanQueryResultCollectionVO> responseVO;
                try
                {
                    responseVO = QuerySaleTrustplan();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // The callback gets the list as an object, or null on failure.
                waitCallback(responseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 托管计划查询
        /// <summary>
        /// 托管计划查询
        /// </summary>
        /// <returns>查询结果</returns>
        private System.Collections.Generic.List<SaleTrustplanQueryResultCollectionVO> QuerySaleTrustplan()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管计划查询出错，用户信息为空");
                return null;
            }
            SaleTrustplanQueryRequestVO saleTrustplanQueryRequestVO = new SaleTrustplanQueryRequestVO();
            saleTrustplanQueryRequestVO.UserID = userInfoVO.UserID;
            saleTrustplanQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            SaleTrustplanQueryResponseVO saleTrustplanQueryResponseVO = (SaleTrustplanQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(saleTrustplanQueryRequestVO);
            // The list stays null unless a reply is present and its RetCode is not negative, so
            // every failure branch falls through to the same null return.
            System.Collections.Generic.List<SaleTrustplanQueryResultCollectionVO> SaleTrustplanQueryResultCollectionVOList = null;
            if (null == saleTrustplanQueryResponseVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管计划查询出错，返回包为空");
            }
            else
            {
                if (saleTrustplanQueryResponseVO.Result.RetCode < 0)
                {
                    // A negative RetCode is passed to SetRetMessage under "SalePurchase" and
                    // logged as message(code); the reply's list is not used.
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleTrustplanQueryResponseVO.Result);

                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("托管计划查询出错：{0}({1})", saleTrustplanQueryResponseVO.Result.RetMessage, saleTrustplanQueryResponseVO.Result.RetCode.ToString()));
                }
                else 
                {
                    // The reply's ResultCollection is handed back as the same list instance, not a
                    // copy.
                    SaleTrustplanQueryResultCollectionVOList = saleTrustplanQueryResponseVO.ResultList.ResultCollection;
                }
            }

            return SaleTrustplanQueryResultCollectionVOList;
        }
        #endregion
    }
}
