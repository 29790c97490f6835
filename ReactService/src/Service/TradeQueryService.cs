using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Enum;
using ReactService.VO;
using SYSCommon;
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
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("成交查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeState), stateVO);
        }

        private void QueryTradeState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<TradeInfoCollectionVO> list = QueryTrade();
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<TradeInfoCollectionVO> QueryTrade()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("成交查询出错，用户信息为空");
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
                    TradeQueryResponseVO repVO = (TradeQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
                    if (repVO == null || repVO.Result == null)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error("成交查询出错，返回包为空");
                        return null;
                    }
                    if (repVO.Result.RetCode < 0)
                    {
                        ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                        ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("成交查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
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
