/*
 * Queries the current user's SaleRadiotrade records over the "SalePurchase" channel, either
 * blocking the caller or on a thread-pool thread. Both paths end in QuerySaleRadiotradeInfo. It
 * fills a SaleRadiotradeQueryRequestVO with the user ID and session from CommonMemoryData and
 * casts the channel reply. With no query condition, QuerySaleRadiotradeByAsync passes the caller's
 * callback itself as the pool state, and QuerySaleRadiotradeInfoState casts it back.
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
    public class SaleRadiotradeQueryService
    {
        /// <summary>
        /// Exceptions are logged with a prefixed message and reported as null. That is the same
        /// value the query returns for its own failures, so callers see one null for both cases.
        /// </summary>
        public List<SaleRadiotradeQueryResultCollectionVO> QuerySaleRadiotradeBySync()
        {
            try
            {
                return QuerySaleRadiotradeInfo();
            }
            catch (Exception exc)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询比例配售成交出错:{0}", exc.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Does not wait for the query. The list or null arrives later as the callback's argument
        /// on a pool thread.
        /// </summary>
        public void QuerySaleRadiotradeByAsync(WaitCallback callback)
        {
            WaitCallback QuerySaleState = new WaitCallback(QuerySaleRadiotradeInfoState);
            ThreadPool.QueueUserWorkItem(QuerySaleState, callback);
        }

        private void QuerySaleRadiotradeInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<SaleRadiotradeQueryResultCollectionVO> vo;
                // Catching here means the callback is still invoked, with null, after a failed
                // query. Only a bad cast of o or an exception from the callback reaches the outer
                // catch.
                try
                {
                    vo = QuerySaleRadiotradeInfo();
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

        private List<SaleRadiotradeQueryResultCollectionVO> QuerySaleRadiotradeInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售成交查询出错，用户信息为空");
                return null;
            }
            SaleRadiotradeQueryRequestVO requestVO = new SaleRadiotradeQueryRequestVO();
            requestVO.UserID = userInfo.UserID;       
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // SessionID is sent as text through ToString. A reply of another type makes the cast
            // throw, and the two wrapping methods catch and log that.
            SaleRadiotradeQueryResponseVO respVO = (SaleRadiotradeQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(requestVO);
            List<SaleRadiotradeQueryResultCollectionVO> results = null;
            if (respVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售成交查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode is handed to SetRetMessage under the channel name
                // "SalePurchase" and logged as message(code), which leaves results null.
                if (respVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", respVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("比例配售成交查询出错：{0}({1})", respVO.Result.RetMessage, respVO.Result.RetCode.ToString()));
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
