/*
 * Fetches the current user's resale-trade records over the "SalePurchase" channel, as a blocking
 * call or through the thread pool. QueryResaleTradeBySync and QueryResaleTradeInfoState both wrap
 * QueryResaleTradeInfo, which builds the request from CommonMemoryData's current user and casts
 * the reply. No condition is needed, so the async path hands the caller's WaitCallback to the pool
 * directly as the state object.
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
    public class ResaleTradeQueryService
    {
        /// <summary>
        /// Any exception from the query, such as a failed reply cast, is logged with a prefix and
        /// turned into null.
        /// </summary>
        public List<ResaleTradeQueryResultCollectionVO> QueryResaleTradeBySync()
        {
            try
            {
                return QueryResaleTradeInfo();
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询二次发行中签出错:{0}", exc.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Returns once the work item is queued. The callback is later invoked on a pool thread
        /// with the list or null.
        /// </summary>
        public void QueryResaleTradeByAsync(WaitCallback callback)
        {
            WaitCallback QueryState = new WaitCallback(QueryResaleTradeInfoState);
            ThreadPool.QueueUserWorkItem(QueryState, callback);
        }

        private void QueryResaleTradeInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<ResaleTradeQueryResultCollectionVO> vo;
                // The inner catch makes sure the callback still runs, with null, when the query
                // throws. The outer catch logs a failed cast of o to WaitCallback or an exception
                // from the callback, so neither is left unhandled on the pool thread.
                try
                {
                    vo = QueryResaleTradeInfo();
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

        private List<ResaleTradeQueryResultCollectionVO> QueryResaleTradeInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行中签查询出错，用户信息为空");
                return null;
            }
            ResaleTradeQueryRequestVO requestVO = new ResaleTradeQueryRequestVO();
            requestVO.UserID = userInfo.UserID;       
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            ResaleTradeQueryResponseVO respVO = (ResaleTradeQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // Starts as null, so a null reply and a negative RetCode both return null. Only a
            // RetCode of 0 or more returns ResultList.ResultCollection.
            List<ResaleTradeQueryResultCollectionVO> results = null;
            if (respVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行中签查询出错，返回包为空");
            }
            else
            {
                if (respVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", respVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("二次发行中签查询出错：{0}({1})", respVO.Result.RetMessage, respVO.Result.RetCode.ToString()));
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
