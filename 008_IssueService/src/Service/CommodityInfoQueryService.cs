/*
 * Fetches commodity information for one commodity ID, either synchronously or on a pool thread
 * that reports to a callback, through the "IssueTrader" communicator. It follows the same request
 * pattern as the market-data query, but null is the usual failure value. A null condition, a
 * missing user or a thrown exception gives null. A missing response or a negative return code
 * gives an empty list. Callers checking the result should handle both null and empty.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using SYSCommon;

namespace IssueService.Service

{
    /// <summary>
    /// 商品信息查询服务类
    /// </summary>
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// 同步商品信息查询
        /// </summary>
        /// <param name="commodityInfoQueryConditionVO">查询条件</param>
        /// <returns>商品信息结果集.</returns>
        public List<CommodityResultCollectionVO> QueryCommodityInfoBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            // A null condition is logged and answered with null; no exception is thrown.
            if (commodityInfoQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
                return null;
            }

            try
            {
                // The list may be null (no current user), empty (missing response or server error)
                // or the server's collection.
                List<CommodityResultCollectionVO> itemList = QueryCommodityInfo(commodityInfoQueryConditionVO);
                return itemList;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                // Any exception, including a failed response cast, ends here as null after
                // logging.
                return null;
            }
        }

        /// <summary>
        /// 异步商品信息查询
        /// </summary>
        /// <param name="commodityInfoQueryConditionVO">查询条件</param>
        /// <param name="callback">回调函数</param>
        public void QueryCommodityInfoByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO, System.Threading.WaitCallback callback)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
                return;
            }
            // Either missing argument is logged and the method returns without queuing work, so
            // the callback never runs.
            if (callback == null)
            {
                    IssueMemoryData.GetInstance().IssueLogger.Error("商品信息异步查询出错，参数callback值为null");
                return;
            }

            // The state object carries both condition and callback, because QueueUserWorkItem
            // delivers a single argument to the worker.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = commodityInfoQueryConditionVO;
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback vCallback = new System.Threading.WaitCallback(QueryCommodityInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vCallback, waitCallState);
        }

        /// <summary>
        /// 异步查询商品状态        
        /// </summary>
        /// <param name="o">WaitCallStateVO对象</param>
        private void QueryCommodityInfoState(object o)
        {
            // A null state is logged and dropped; no callback can be called, since the callback
            // travels inside the state.
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                // A wrongly typed state makes these casts throw; the outer catch logs it and the
                // callback is skipped.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                CommodityInfoQueryConditionVO queryCondition = (CommodityInfoQueryConditionVO)waitCallState.RequestCondition;
                List<CommodityResultCollectionVO> itemList;
                try
                {
                    itemList = QueryCommodityInfo(queryCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    // When the query throws, the callback receives null, matching what the
                    // synchronous method returns on an exception.
                    itemList = null;
                }
                // The callback gets the list as object and must cast it back; an exception it
                // throws is logged by the outer catch.
                waitCallState.CallBack.Invoke(itemList); //异步调用                 
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 向数据层发起查询商品信息请求并返回查询结果集
        /// </summary>
        /// <param name="commodityInfoReqVO">查询条件</param>
        /// <returns>商品信息结果集</returns>
        private List<CommodityResultCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO commodityInfoReqVO)
        {
            // A missing user returns null here, while the server-side failures below return an
            // empty list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }

            CommodityQueryRequestVO requestVO = new CommodityQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.CommodityID = commodityInfoReqVO.CommodityID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The "IssueTrader" communicator must return a CommodityQueryResponseVO for this
            // request, or the cast throws to the callers.
            CommodityQueryResponseVO responseVO = (CommodityQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(requestVO);
            // This empty list is what the missing-response and negative-return-code branches
            // return.
            List<CommodityResultCollectionVO> itemList = new List<CommodityResultCollectionVO>();
            if (responseVO == null || responseVO.ResultList == null)
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息查询出错：返回包为空");
            else if (responseVO.Result.RetCode < 0)
            {
                // The server result is kept under "IssueTrader" so its message can be shown after
                // the query returns an empty list.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader",responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品信息查询错误：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                
            }
            else
            {
                // A return code of 0 or above is success, and the server's collection is passed
                // back unchanged.
                itemList = responseVO.ResultList.ResultCollection;
            }

            return itemList;
        }
    }
}
