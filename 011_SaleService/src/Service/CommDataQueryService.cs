/*
 * Fetches commodity market data for one commodity ID on behalf of the logged-in user, either
 * blocking the caller or on a thread-pool thread. Both public entry points lead to
 * QueryCommodityDataInfo. It builds a CommDataQueryRequestVO from the current user's ID and
 * session plus the condition's CommodityID, and sends it through the communicator stored under
 * "SaleTrader". Failure paths produce an empty list rather than null, so callers can iterate
 * without a null test. The one exception that reaches a caller is the ArgumentException the
 * synchronous call throws for a null condition.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleService.VO;

namespace SaleService.Service
{
    /// <summary>
    ///  商品行情信息查询服务
    ///  完成商品行情信息查询
    /// </summary>
    public class CommDataQueryService
    {
        /// <summary>
        /// 此方法同步查询商品行情信息
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">查询条件</param>
        /// <returns>商品行情信息列表</returns>
        public List<CommDataResultCollectionVO> QueryCommodityDataBySync(CommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // Unlike the asynchronous path, which only logs, a null condition here reaches the
            // caller as an exception, before any request is built.
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("商品行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }
            // Any exception raised while querying is logged by its message alone and turned into
            // an empty list. This includes a failed cast of the response.
            try
            {
                List<CommDataResultCollectionVO> commDataResultCollectionVOs = QueryCommodityDataInfo(commodityDataQueryConditionVO);
                return commDataResultCollectionVOs;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return new List<CommDataResultCollectionVO>();
            }
        }

        /// <summary>
        /// 此方法异步查询商品行情信息
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">查询条件</param>
        /// <param name="callback"> 回调方法</param>
        public void QueryCommodityDataByAsync(CommDataQueryConditionVO commodityDataQueryConditionVO, WaitCallback callback)
        {
            // Both argument checks log and return before anything is queued, so the callback is
            // never invoked and the caller gets no signal beyond the log.
            if (commodityDataQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息异步查询出错，参数callback值为null");
                return;
            }
            // The condition and the callback travel together in a WaitCallStateVO because
            // QueueUserWorkItem hands the worker a single state object.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = commodityDataQueryConditionVO;
            callStateVO.CallBack = callback;
            WaitCallback queryAsyncCallback = new WaitCallback(QueryCommodityDataInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callStateVO);
        }

        /// <summary>
        /// 查询商品行情信息由任务队列异步调用
        /// </summary>
        /// <param name="o">调用状态</param>
        private void QueryCommodityDataInfoState(object o)
        {
            // o is the WaitCallStateVO queued by QueryCommodityDataByAsync. A null state ends the
            // work item without any callback.
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO callStateVO = (WaitCallStateVO)o;
                CommDataQueryConditionVO condition = (CommDataQueryConditionVO)callStateVO.RequestCondition;
                List<CommDataResultCollectionVO> commDataResultCollectionVOs;
                // The inner catch keeps query failures apart from callback failures, so a failed
                // query still reaches the callback instead of falling to the outer catch.
                try
                {
                    commDataResultCollectionVOs = QueryCommodityDataInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    commDataResultCollectionVOs = new List<CommDataResultCollectionVO>();
                }
                // The callback runs on a pool thread. It gets an empty list on failure.
                callStateVO.CallBack(commDataResultCollectionVOs);
            }
            catch (Exception ex)
            {
                // If the callback itself throws, only the message is logged.
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询商品行情信息
        /// </summary>
        /// <param name="commodityDataReqVO">查询条件</param>
        /// <returns>商品行情信息列表</returns>
        private List<CommDataResultCollectionVO> QueryCommodityDataInfo(CommDataQueryConditionVO commodityDataReqVO)
        {
            // The user's ID and session come from shared login state read at call time. With no
            // current user, the query logs and returns an empty list without contacting the
            // server.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息查询出错，用户信息为空");
                return new List<CommDataResultCollectionVO>();
            }

            CommDataQueryRequestVO commDataQueryRequestVO = new CommDataQueryRequestVO();
            commDataQueryRequestVO.UserID = curUserInfo.UserID;
            commDataQueryRequestVO.CommodityID = commodityDataReqVO.CommodityID;
            commDataQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            // The cast assumes that the communicator under "SaleTrader" answers this request type
            // with a CommDataQueryResponseVO. A mismatch throws, and the callers' catches handle
            // it.
            CommDataQueryResponseVO commDataQueryResponseVO = (CommDataQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].
                GetRepsonseVOByRequestVO(commDataQueryRequestVO);
            List<CommDataResultCollectionVO> ret = new List<CommDataResultCollectionVO>();
            // A missing ResultList is treated like a missing response, so the later
            // ResultCollection access never runs on a null list; ret stays empty.
            if (commDataQueryResponseVO == null || commDataQueryResponseVO.ResultList == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息查询出错：返回包为空");
            }
            else if (commDataQueryResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a rejection. The Result is handed to SetRetMessage
                // under the same key used for sending, the message and code are logged, and the
                // empty list is returned.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", commDataQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("商品行情信息查询出错：{0}({1})", commDataQueryResponseVO.Result.RetMessage, commDataQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success the caller receives the response's own ResultCollection object, not a
                // new list.
                ret = commDataQueryResponseVO.ResultList.ResultCollection;
            }

            return ret;
        }
    }
}
