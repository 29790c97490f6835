/*
 * Fetches the resale commodity list for the current user from the "SalePurchase" communicator; the
 * only inputs are the logged-in user's ID and session. The sync method returns the list or null.
 * The async method queues the same query on the thread pool and passes the list, or null on any
 * failure, to the caller's WaitCallback. Server errors are recorded through SetRetMessage before
 * logging, and nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 二次发行商品查询服务类
    /// </summary>
    public class ResaleCommodityQueryService
    {
        public ResaleCommodityQueryService() { }

        /// <summary>
        /// 同步查询二次发行商品
        /// </summary>
        public List<ResaleCommodityQueryResultCollectionVO> QueryResaleCommodityBySync()
        {
            try
            {
                return QueryResaleCommodityInfo();
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询二次发行商品出错:{0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// 异步查询二次发行商品
        /// </summary>
        public void QueryResaleCommodityByAsync(WaitCallback callback)
        {
            // The callback itself is the work-item state and is not checked for null. A null
            // callback fails only when invoked, and the outer catch in the work item logs that
            // failure.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryResaleCommodityInfoState), callback);
        }

        private void QueryResaleCommodityInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<ResaleCommodityQueryResultCollectionVO> result;
                try
                {
                    result = QueryResaleCommodityInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    result = null;
                }
                // The callback receives null both when the query threw and when it returned null.
                callback(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns the reply's ResultCollection as is for any RetCode of zero or above. Returns
        /// null for missing user info, a null packet or a negative RetCode.
        /// </summary>
        private List<ResaleCommodityQueryResultCollectionVO> QueryResaleCommodityInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行商品查询出错，用户信息为空");
                return null;
            }

            ResaleCommodityQueryRequestVO request = new ResaleCommodityQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            ResaleCommodityQueryResponseVO response = (ResaleCommodityQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request);

            List<ResaleCommodityQueryResultCollectionVO> resultList = null;
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行商品查询出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("二次发行商品查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
            }
            else
            {
                resultList = response.ResultList.ResultCollection;
            }
            return resultList;
        }
    }
}
