/*
 * Queries seller commodity information over the "SaleTrader" channel, either synchronously or on a
 * thread-pool thread, and keeps a count string in SaleMemoryData.SellCommodityCount between
 * queries. Each request sends the stored count, and a successful response replaces it with its own
 * Result.Count, so the next request carries the new value. The request has no user ID or session.
 * SellQueryCommodityInfo returns the response object even for error responses. The synchronous
 * path turns exceptions into null, and the asynchronous path wraps the callback in a
 * WaitCallStateVO and calls it with the response, or with null after an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SYSCommon.VO.CommonVO;

namespace SaleService.Service
{
    /// <summary>
    /// 卖方商品信息查询服务类
    /// </summary>
    public class SellCommodityInfoQueryService
    {
        #region 同步卖方商品信息查询
        /// <summary>
        /// 同步卖方商品信息查询
        /// </summary>
        /// <returns>
        /// a、返回卖方商品信息查询结果集-SellCommodityQueryResponseVO;
        /// b、异常返回null
        /// </returns>
        public SellCommodityQueryResponseVO QuerySellCommodityInfoBySync()
        {
            // Exceptions from the channel lookup or the request are logged and turned into null,
            // while error responses pass through unchanged.
            try
            {
                SellCommodityQueryResponseVO sellCommodityQueryResponse = SellQueryCommodityInfo();
                return sellCommodityQueryResponse;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        #endregion

        #region 异步卖方商品信息查询
        /// <summary>
        /// 异步卖方商品信息查询
        /// </summary>
        /// <param name="callback">异步信息参数</param>
        /// <returns>void</returns>
        public void QuerySellCommodityInfoByAsync(WaitCallback callback)
        {
            // The worker always invokes the callback, so a null one is rejected before anything is
            // queued.
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("卖方商品信息异步查询出错，参数callback值为null");
                return;
            }

            //创建线程类实例
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            // Only CallBack is set, because this query takes no request condition.
            waitCallStateVO.CallBack = callback;

            //创建线程回调实例
            WaitCallback waitCallback = new WaitCallback(QuerySellCommodityInfoState);

            //将任务添加到线程池中
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 异步查询程序段
        /// </summary>
        /// <param name="o">参数信息VO</param>
        private void QuerySellCommodityInfoState(Object o)
        {
            // Work queued by QuerySellCommodityInfoByAsync always carries a new WaitCallStateVO,
            // so this guard only matters for other callers.
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("卖方商品信息异步查询出错，参数o值为null");
                return;
            }

            // The cast sits outside the try so that the catch can still reach CallBack. If the
            // callback itself throws on its first call, the catch logs it and invokes the callback
            // again with null.
            WaitCallStateVO waitCallbackStateVO = (WaitCallStateVO)o;
            try
            {
                SellCommodityQueryResponseVO sellCommodityQueryResponseVO = SellQueryCommodityInfo();
                waitCallbackStateVO.CallBack(sellCommodityQueryResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                waitCallbackStateVO.CallBack(null);                
            }
        }
        #endregion

        #region 卖方商品信息查询
        /// <summary>
        /// 卖方商品信息查询
        /// </summary>
        /// <returns>返回卖方商品信息查询结果集-SellCommodityQueryResponseVO</returns>
        private SellCommodityQueryResponseVO SellQueryCommodityInfo()
        {
            SellCommodityQueryRequestVO sellCommodityQueryReq = new SellCommodityQueryRequestVO();
            // The count starts as "0" in SaleMemoryData and is only changed by successful
            // responses below.
            sellCommodityQueryReq.Count = SaleMemoryData.GetInstance().SellCommodityCount;
            SellCommodityQueryResponseVO sellCommodityQueryRes = (SellCommodityQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(sellCommodityQueryReq);
            List<SellCommodityResultCollectionVO> sellCommodityResultCollecionVOList = new List<SellCommodityResultCollectionVO>();

            //<--检测返回包是否正确
            if ((sellCommodityQueryRes == null) || (sellCommodityQueryRes.Result.RetCode >= 0 && sellCommodityQueryRes.ResultList == null))
            {
                // This path covers no response, or a success response without ResultList. The
                // caller then gets null in the first case and a response with no list in the
                // second, and the stored count stays as it was.
                SaleMemoryData.GetInstance().SaleLogger.Error("卖方商品信息查询出错：返回包为空");
                return sellCommodityQueryRes;
            }
            // Only when neither check returns is SellCommodityCount replaced. For example, a
            // stored "0" is sent first, and a success with Result.Count "12" stores "12" for the
            // next request. An error response leaves "0" in place and is returned after its
            // message is filled in and logged.
            if (sellCommodityQueryRes.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", sellCommodityQueryRes.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("卖方商品信息查询错误：{0}({1})", sellCommodityQueryRes.Result.RetMessage, sellCommodityQueryRes.Result.RetCode.ToString()));      //记录系统处理的错误消息日志
                return sellCommodityQueryRes;
            }

            //添加到内存中
            SaleMemoryData.GetInstance().SellCommodityCount = sellCommodityQueryRes.Result.Count;
            sellCommodityResultCollecionVOList = sellCommodityQueryRes.ResultList.ResultCollection;

            //--> 
            return sellCommodityQueryRes;
        }
        #endregion
    }
}
