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
    /// 持仓汇总查询服务: an incremental query; the server sends the rows changed since the update time
    /// of the last reply, and they are merged into the user's cached list.
    /// </summary>
    public class HoldQueryService
    {
        /// <summary>
        /// 持仓汇总查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryHoldByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓汇总查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldState), stateVO);
        }

        /// <summary>
        /// 持仓汇总查询(强制刷新, 异步): after an order, asks up to Constans.TRYCOUNT times, Constans.TRYINTERVAL
        /// ms apart, until the server reports a change.
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryMuchHoldByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓汇总查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryHoldState), stateVO);
        }

        private void TryQueryHoldState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<HoldInfoCollectionVO> list = null;
                for (int i = 0; i < Constans.TRYCOUNT; i++)
                {
                    int newCount;
                    list = QueryHold(out newCount);
                    if (list == null || newCount > 0)
                    {
                        break;
                    }
                    Thread.Sleep(Constans.TRYINTERVAL);
                }
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private void QueryHoldState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                int newCount;
                List<HoldInfoCollectionVO> list = QueryHold(out newCount);
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        /// <summary>
        /// 持仓汇总查询
        /// </summary>
        /// <param name="newCount">返回包中的记录数</param>
        /// <returns>合并后的列表, null when the query failed</returns>
        private List<HoldInfoCollectionVO> QueryHold(out int newCount)
        {
            newCount = 0;
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            HoldQueryRequestVO reqVO = new HoldQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.UpdateTime = userData.HoldUpdateTime;
            HoldQueryResponseVO repVO = (HoldQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓汇总查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("持仓汇总查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            lock (userData)
            {
                List<HoldInfoCollectionVO> newList = new List<HoldInfoCollectionVO>();
                if (repVO.ResultList != null && repVO.ResultList.HoldingInfoList != null)
                {
                    newList = repVO.ResultList.HoldingInfoList;
                }
                newCount = newList.Count;
                List<HoldInfoCollectionVO> list = CommonMethod.MergeList(
                    (List<HoldInfoCollectionVO>)userData.HtDataInfo[EUserDataName.HoldData.ToString()], newList,
                    x => x.CommodityID + "_" + x.BuySell, x => x.Quantity == 0);
                userData.HtDataInfo[EUserDataName.HoldData.ToString()] = list;
                userData.HoldUpdateTime = repVO.Result.UpdateTime;
                return list;
            }
        }
    }
}
