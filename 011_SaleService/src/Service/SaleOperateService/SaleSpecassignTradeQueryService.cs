/*
 * Retrieves the current user's SaleSpecassignTrade records from the "SalePurchase" channel,
 * synchronously or on the thread pool. QuerySaleSpecassignTradeBySync and
 * QuerySaleSpecassignTradeInfoState both call QuerySaleSpecassignTradeInfo, which sends the user
 * ID and session taken from CommonMemoryData and casts the reply. The async method needs no
 * condition object, so the caller's WaitCallback itself is queued as the work item's state and
 * cast back on the pool thread.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SaleService.Service.SaleOperateService
{
    public class SaleSpecassignTradeQueryService
    {
        /// <summary>
        /// Wraps the query so that any exception is logged with a prefix and returned as null,
        /// never rethrown.
        /// </summary>
        public List<SaleSpecassignTradeQueryResultCollectionVO> QuerySaleSpecassignTradeBySync()
        {
            try
            {
                return QuerySaleSpecassignTradeInfo();
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询定向配售成交出错:{0}", exc.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Queues the work and returns immediately. The callback receives the list or null later,
        /// on a pool thread.
        /// </summary>
        public void QuerySaleSpecassignTradeByAsync(WaitCallback callback)
        {
            WaitCallback QuerySaleState = new WaitCallback(QuerySaleSpecassignTradeInfoState);
            ThreadPool.QueueUserWorkItem(QuerySaleState, callback);
        }

        private void QuerySaleSpecassignTradeInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<SaleSpecassignTradeQueryResultCollectionVO> vo;
                // A throwing query becomes a null argument to the callback. The outer catch only
                // handles a bad cast of o or an exception thrown by the callback, and it logs
                // both.
                try
                {
                    vo = QuerySaleSpecassignTradeInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    vo = null;
                }
                callback.Invoke(vo);
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null when no user is logged in, when the reply is null, or when its RetCode is
        /// negative. A RetCode of 0 or more returns ResultList.ResultCollection.
        /// </summary>
        private List<SaleSpecassignTradeQueryResultCollectionVO> QuerySaleSpecassignTradeInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("定向配售成交查询出错，用户信息为空");
                return null;
            }
            SaleSpecassignTradeQueryRequestVO requestVO = new SaleSpecassignTradeQueryRequestVO();
            requestVO.UserID = userInfo.UserID;      
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            SaleSpecassignTradeQueryResponseVO respVO = (SaleSpecassignTradeQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(requestVO);
            List<SaleSpecassignTradeQueryResultCollectionVO> results = null;
            if (respVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("定向配售成交查询出错，返回包为空");
            }
            else
            {
                if (respVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", respVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("定向配售成交查询出错：{0}({1})", respVO.Result.RetMessage, respVO.Result.RetCode.ToString()));
                }
                else
                {
                    results = respVO.ResultList.ResultCollection;
                }
            }
            return results;
        }
    }
}
