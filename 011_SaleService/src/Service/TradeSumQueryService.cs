/*
 * Fetches the current user's trade summary from the "SaleTrader" channel in three ways: a blocking
 * call, an async call, and an async "try" variant that polls again while the server reports no
 * rows. Each public method either returns the list or queues a worker, which passes the list to
 * the callback stored in a WaitCallStateVO. QueryTradeSumInfo and TryQueryTradeSumInfo build the
 * same request from the user ID and session in CommonMemoryData and handle errors the same way.
 * The difference is that the try variant asks up to four times, one second apart, while the reply
 * is empty. Handled failures give null, but exceptions give an empty list.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
namespace SaleService.Service
{
    public class TradeSumQueryService
    {
        #region 成交汇总查询
        /// <summary>
        /// 同步成交汇总查询
        /// </summary>
        /// <returns>成交汇总信息集合</returns>
        public System.Collections.Generic.List<TradeSumResultCollectionVO> QueryTradeSumSync()
        {
            // There are two failure shapes: a caught exception returns an empty list, while
            // handled failures inside QueryTradeSumInfo (no user, no reply, negative RetCode)
            // return null, so callers must handle both.
            try
            {
                System.Collections.Generic.List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList = QueryTradeSumInfo();
                return tradeSumResultCollectionVOList;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return new System.Collections.Generic.List<TradeSumResultCollectionVO>();
            }
        }
        /// <summary>
        /// 异步成交汇总查询
        /// </summary>
        /// <param name="callBack">异步回调函数</param>
        public void QueryTradeSumAsync(WaitCallback callBack)
        {
            // Without a callback nothing is queued; the method only logs and returns.
            if(null==callBack)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交汇总异步查询出错，参数callBack值为空");
                return;
            }
            // Only the callback is stored in the state object, because this query takes no
            // condition.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            WaitCallback thdCallback = new WaitCallback(QueryTradeSumInfoState);
            ThreadPool.QueueUserWorkItem(thdCallback, waitCallStateVO);
        }


        /// <summary>
        /// 异步成交汇总查询回调方法
        /// </summary>
        /// <param name="o">参数</param>
        private void QueryTradeSumInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                System.Collections.Generic.List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList;
                // A failing query is logged and replaced by an empty list, matching the
                // synchronous path, so the callback still runs once.
                try
                {
                    tradeSumResultCollectionVOList = QueryTradeSumInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    tradeSumResultCollectionVOList = new System.Collections.Generic.List<TradeSumResultCollectionVO>();
                }
                // The callback receives the list as an object: a filled list, an empty list after
                // an exception, or null after a handled failure.
                waitCallStateVO.CallBack(tradeSumResultCollectionVOList);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }


        /// <summary>
        /// 查询成交汇总信息
        /// </summary>
        /// <returns>成交汇总信息集合</returns>
        private System.Collections.Generic.List<TradeSumResultCollectionVO> QueryTradeSumInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if(null==userInfoVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交汇总查询出错，用户信息为空");
                return null;
            }
            TradeSumQueryRequestVO tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            tradeSumQueryRequestVO.UserID = userInfoVO.UserID;
            tradeSumQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // This empty list is either replaced by the reply's collection on success or left
            // unused, because every failure path returns null.
            System.Collections.Generic.List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList = new System.Collections.Generic.List<TradeSumResultCollectionVO>();

            TradeSumQueryResponseVO tradeSumQueryResponseVO = (TradeSumQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(tradeSumQueryRequestVO);

            if (null == tradeSumQueryResponseVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交汇总查询出错，返回包为空");
                return null;
            }
            // A negative RetCode is handed to SetRetMessage under "SaleTrader" and logged with the
            // message only, and then null is returned.
            if (tradeSumQueryResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", tradeSumQueryResponseVO.Result);

                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询成交汇总出错:{0}", tradeSumQueryResponseVO.Result.RetMessage.ToString()));
                return null;
            }

            // The returned list is the reply's ResultCollection itself, not a copy. If ResultList
            // is null, this access throws, and the callers' catch blocks turn that into an empty
            // list.
            tradeSumResultCollectionVOList = tradeSumQueryResponseVO.ResultList.ResultCollection;

            return tradeSumResultCollectionVOList;
        }
        #endregion

        #region 成交汇总补查
        /// <summary>
        /// 异步成交汇总补查
        /// </summary>
        /// <param name="callBack">异步回调函数</param>
        public void TryQueryTradeSumAsync(WaitCallback callBack)
        {
            // Uses the same guard and packaging as QueryTradeSumAsync, but the worker runs the
            // polling variant.
            if (null == callBack)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交汇总异步查询出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            WaitCallback thdCallback = new WaitCallback(TryQueryTradeSumInfoState);
            ThreadPool.QueueUserWorkItem(thdCallback, waitCallStateVO);
        }


        /// <summary>
        /// 异步成交汇总补查回调方法
        /// </summary>
        /// <param name="o">参数</param>
        private void TryQueryTradeSumInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                System.Collections.Generic.List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList;
                try
                {
                    // TryQueryTradeSumInfo may block this pool thread for about four seconds while
                    // it polls.
                    tradeSumResultCollectionVOList = TryQueryTradeSumInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    tradeSumResultCollectionVOList = new System.Collections.Generic.List<TradeSumResultCollectionVO>();
                }
                waitCallStateVO.CallBack(tradeSumResultCollectionVOList);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }


        /// <summary>
        /// 补查成交汇总信息
        /// </summary>
        /// <returns>成交汇总信息集合</returns>
        private System.Collections.Generic.List<TradeSumResultCollectionVO> TryQueryTradeSumInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交汇总查询出错，用户信息为空");
                return null;
            }
            TradeSumQueryRequestVO tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            tradeSumQueryRequestVO.UserID = userInfoVO.UserID;
            tradeSumQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Starts empty, so that if every attempt sees zero rows, the method returns an empty
            // list rather than null.
            System.Collections.Generic.List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList = new System.Collections.Generic.List<TradeSumResultCollectionVO>();
            // i counts the empty replies; at most four requests are sent.
            int i = 0;
            while (i < 4)
            {
                TradeSumQueryResponseVO tradeSumQueryResponseVO = (TradeSumQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(tradeSumQueryRequestVO);

                // A missing reply, ResultList or ResultCollection ends the poll with null. This
                // check runs before the RetCode check, so an error reply without a result list is
                // logged as an empty packet and never passed to SetRetMessage.
                if (null == tradeSumQueryResponseVO || null == tradeSumQueryResponseVO.ResultList || null == tradeSumQueryResponseVO.ResultList.ResultCollection)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("成交汇总查询出错，返回包为空");
                    return null;
                }
                if (tradeSumQueryResponseVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", tradeSumQueryResponseVO.Result);

                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询成交汇总出错:{0}", tradeSumQueryResponseVO.Result.RetMessage.ToString()));
                    return null;
                }

                //成交回报延时调整-----begin
                if (tradeSumQueryResponseVO.ResultList.ResultCollection.Count == 0)
                {
                    // An empty result is treated as not ready yet: the thread sleeps one second
                    // and asks again. For example, replies of 0, 0 and then 3 rows return the 3
                    // rows after about two seconds of sleeping. Four empty replies end the loop
                    // after about four seconds with the empty list.
                    i++;
                    Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    // The first non-empty reply is taken as is, and the loop stops at once.
                    tradeSumResultCollectionVOList = tradeSumQueryResponseVO.ResultList.ResultCollection;
                    break;
                }
            }
            //成交回报延时调整-----end    

            return tradeSumResultCollectionVOList;
        }
        #endregion
    }
}
