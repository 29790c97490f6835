using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Enum;
using ReactService.VO;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 成交查询服务: asks for the trades after the last trade number seen, a page at a time, and
    /// appends them to the user's cached list.
    /// </summary>
    public class TradeQueryService
    {
        /// <summary>
        /// 成交查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole trade list, or null when the query failed</param>
        public void QueryTradeByAsync(WaitCallback callback)
        {
            ServiceRequest.Start("成交查询异步出错，参数{0}值为空", callback, QueryTrade);
        }

        private List<TradeInfoCollectionVO> QueryTrade()
        {
            UserInfoVO userInfo = ServiceRequest.CurrentUser("成交查询");
            if (userInfo == null)
            {
                return null;
            }
            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            lock (userData)
            {
                List<TradeInfoCollectionVO> tradeList = (List<TradeInfoCollectionVO>)userData.HtDataInfo[EUserDataName.TradeData.ToString()];
                tradeList = tradeList == null ? new List<TradeInfoCollectionVO>() : new List<TradeInfoCollectionVO>(tradeList);
                // A full page means more trades may wait on the server.
                int count = Constans.TRADEPAGESIZE;
                while (count == Constans.TRADEPAGESIZE)
                {
                    TradeQueryRequestVO reqVO = new TradeQueryRequestVO();
                    reqVO.UserID = userInfo.UserID;
                    reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                    reqVO.LastTradeID = userData.LastTradeID;
                    reqVO.Record = Constans.TRADEPAGESIZE;
                    TradeQueryResponseVO repVO = ServiceRequest.Reply<TradeQueryResponseVO>("成交查询", reqVO, x => x.Result);
                    if (repVO == null || repVO.Result.RetCode < 0)
                    {
                        return null;
                    }
                    count = 0;
                    if (repVO.ResultList != null && repVO.ResultList.TradeInfoList != null)
                    {
                        count = repVO.ResultList.TradeInfoList.Count;
                        foreach (TradeInfoCollectionVO trade in repVO.ResultList.TradeInfoList)
                        {
                            tradeList.Add(trade);
                            userData.LastTradeID = Math.Max(userData.LastTradeID, trade.TradeNO);
                        }
                    }
                }
                userData.HtDataInfo[EUserDataName.TradeData.ToString()] = tradeList;
                return tradeList;
            }
        }
    }
}
