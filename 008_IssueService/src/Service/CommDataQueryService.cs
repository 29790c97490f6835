/*
 * Fetches market data for one commodity ID from the trade server, either on the caller's thread or
 * on a thread-pool thread that hands the result to a callback. Both public entry points use the
 * same private query. That query builds a request from the current user's ID and session ID plus
 * the condition's commodity ID, and sends it through the communicator stored under "IssueTrader"
 * in IssueMemoryData. After the argument checks, failures come back as an empty list with an error
 * logged, not as exceptions. A negative return code is also stored through SetRetMessage.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service

{
    /// <summary>
    /// 商品行情信息查询服务类
    /// </summary>
    public class CommDataQueryService
    {
        /// <summary>
        /// 同步商品行情信息查询
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">查询条件</param>
        /// <returns>返回商品行情信息结果集</returns>
        public List<CommDataResultCollectionVO> QueryCommodityDataBySync(CommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // The check sits outside the try, so this ArgumentException reaches the caller instead
            // of being turned into an empty list.
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("商品行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }

            // Any exception from the query is logged and replaced by an empty list, so an empty
            // result alone cannot tell "no data" from "failed".
            try
            {
                List<CommDataResultCollectionVO> commodityDataList = QueryCommodityDataInfo(commodityDataQueryConditionVO);
                return commodityDataList;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return new List<CommDataResultCollectionVO>();
            }
        }

        /// <summary>
        /// 异步商品行情信息查询
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">查询条件</param>
        /// <param name="callback">回调函数</param>
        public void QueryCommodityDataByAsync(CommDataQueryConditionVO commodityDataQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // Unlike the synchronous method, bad arguments are only logged here: no work is queued
            // and the callback is never called.
            if (commodityDataQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息异步查询出错，参数callback值为null");
                return;
            }
            
            // Condition and callback travel together in one state object because QueueUserWorkItem
            // passes a single object to the worker.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = commodityDataQueryConditionVO;
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback vCallback = new System.Threading.WaitCallback(QueryCommodityDataInfoState);
            // Returns as soon as the work is queued; the callback runs later on a pool thread, not
            // on the caller's thread.
            System.Threading.ThreadPool.QueueUserWorkItem(vCallback, waitCallState);
        }

        /// <summary>
        /// 异步查询商品行情信息        
        /// </summary>
        /// <param name="o">WaitCallStateVO对象</param>
        private void QueryCommodityDataInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                // If the queued object is not a WaitCallStateVO holding a
                // CommDataQueryConditionVO, the cast throws, the outer catch logs it, and the
                // callback is not called.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                CommDataQueryConditionVO queryCondition = (CommDataQueryConditionVO)waitCallState.RequestCondition;
                List<CommDataResultCollectionVO> itemList;
                // The inner try lets the callback still run, with an empty list, when the query
                // fails; the outer catch only covers the casts and the callback itself.
                try
                {
                    itemList = QueryCommodityDataInfo(queryCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    itemList = new List<CommDataResultCollectionVO>();
                }
                // The list is passed as object, so the callback must cast it back to
                // List<CommDataResultCollectionVO>; an exception thrown inside the callback is
                // logged by the outer catch.
                waitCallState.CallBack.Invoke(itemList);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 向数据层发起查询商品行情信息请求并返回查询结果集
        /// </summary>
        /// <param name="commodityDataReqVO">查询条件</param>
        /// <returns>商品行情信息结果集</returns>
        private List<CommDataResultCollectionVO> QueryCommodityDataInfo(CommDataQueryConditionVO commodityDataReqVO)
        {
            // The current user is read on every call because both the user ID and the session ID
            // in the request come from it.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息查询出错，用户信息为空");
                return new List<CommDataResultCollectionVO>();
            }

            CommDataQueryRequestVO requestVO = new CommDataQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.CommodityID = commodityDataReqVO.CommodityID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The cast requires the "IssueTrader" communicator to answer this request type with a
            // CommDataQueryResponseVO; any other type throws, and the callers catch and log it.
            CommDataQueryResponseVO responseVO = (CommDataQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(requestVO);
            // Starting with an empty list makes both failure branches below return an empty list
            // rather than null.
            List<CommDataResultCollectionVO> itemList = new List<CommDataResultCollectionVO>();
            // When the response or its result list is missing, the error is only logged and the
            // return code is not examined.
            if (responseVO == null || responseVO.ResultList==null)
                IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息查询出错：返回包为空");
            else if (responseVO.Result.RetCode < 0)
            {
                // The server result is stored under "IssueTrader" before logging, so its message
                // is still available after the caller gets an empty list.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品行情信息查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A return code of 0 or above counts as success, and the server's collection is
                // returned as it is.
                itemList = responseVO.ResultList.ResultCollection;
            }
            return itemList;
        }
    }
}
