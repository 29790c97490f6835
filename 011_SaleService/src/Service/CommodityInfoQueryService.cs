/*
 * Looks up commodity data for the current user over the "SaleTrader" channel, either blocking the
 * caller or on a thread-pool thread. Both public entry points check their inputs and then reach
 * QueryCommodityInfo. That method reads the logged-in user from CommonMemoryData, builds a
 * CommodityQueryRequestVO and casts the channel's reply. The async path packs the condition and
 * the caller's callback into a WaitCallStateVO, which QueryCommodityInfoState unpacks on the pool
 * thread. Failures are logged through SaleMemoryData's SaleLogger and reported as null or an empty
 * list instead of being thrown.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SaleService.Service
{
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// Returns null for a null condition or when the query throws, for example when the channel
        /// reply is not a CommodityQueryResponseVO and the cast fails. Otherwise it returns what
        /// QueryCommodityInfo produced, which can itself be null or an empty list.
        /// </summary>
        public List<CommodityResultCollectionVO> QueryCommodityInfoBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
                return null;
            }
            try
            {
                List<CommodityResultCollectionVO> vo = QueryCommodityInfo(commodityInfoQueryConditionVO);
                return vo;
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(exc.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns as soon as the work is queued, and the callback later runs on a pool thread with
        /// the result list or null as its argument. With a null condition or a null callback
        /// nothing is queued, so the callback is never called.
        /// </summary>
        public void QueryCommodityInfoByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO, WaitCallback callback)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = commodityInfoQueryConditionVO;
            state.CallBack = callback;
            WaitCallback commodityInfoQueryState = new WaitCallback(QueryCommodityInfoState);
            ThreadPool.QueueUserWorkItem(commodityInfoQueryState, state);
        }

        private void QueryCommodityInfoState(object o)
        {
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                CommodityInfoQueryConditionVO commodityInfoQueryConditionVO = (CommodityInfoQueryConditionVO)state.RequestCondition;
                List<CommodityResultCollectionVO> vo;
                // The inner catch turns a failed query into a null result so the callback is still
                // invoked. The outer catch logs exceptions from the casts or from the callback
                // itself so they are not left unhandled on the pool thread.
                try
                {
                    vo = QueryCommodityInfo(commodityInfoQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    vo = null;
                }
                state.CallBack.Invoke(vo);
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null only when CommonMemoryData has no current user. Later failures return the
        /// empty list created before the response checks.
        /// </summary>
        private List<CommodityResultCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO commodityInfoReqVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }
            CommodityQueryRequestVO requestVO = new CommodityQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.CommodityID = commodityInfoReqVO.CommodityID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            CommodityQueryResponseVO respVO = (CommodityQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(requestVO);
            List<CommodityResultCollectionVO> results = new List<CommodityResultCollectionVO>();
            // The RetCode >= 0 guard keeps a failed reply that has no ResultList out of this
            // branch, so it is reported through SetRetMessage below and not as an empty packet.
            // Example: RetCode -2 with ResultList null goes to the else branch, which logs the
            // message and code.
            if (respVO == null || (respVO.Result.RetCode >= 0 && respVO.ResultList == null))
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息查询出错：返回包为空");
            }
            else
            {
                if (respVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", respVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品信息查询错误：{0}({1})", respVO.Result.RetMessage, respVO.Result.RetCode.ToString()));
                }
                else
                {
                    results =  respVO.ResultList.ResultCollection;
                }
            }
            return results;
        }
    }
}
