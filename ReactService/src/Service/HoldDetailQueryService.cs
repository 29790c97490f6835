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
    /// 持仓明细查询服务: an incremental query; the server sends the rows changed since the update time
    /// of the last reply, and they are merged into the user's cached list.
    /// </summary>
    public class HoldDetailQueryService
    {
        /// <summary>
        /// 持仓明细查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryHoldDetailByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓明细查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldDetailState), stateVO);
        }

        private void QueryHoldDetailState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                int newCount;
                List<HoldDetailCollectionVO> list = QueryHoldDetail(out newCount);
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        /// <summary>
        /// 持仓明细查询
        /// </summary>
        /// <param name="newCount">返回包中的记录数</param>
        /// <returns>合并后的列表, null when the query failed</returns>
        private List<HoldDetailCollectionVO> QueryHoldDetail(out int newCount)
        {
            newCount = 0;
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            HoldDetailQueryRequestVO reqVO = new HoldDetailQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.UpdateTime = userData.HoldDetailUpdateTime;
            HoldDetailQueryResponseVO repVO = (HoldDetailQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓明细查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("持仓明细查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            lock (userData)
            {
                List<HoldDetailCollectionVO> newList = new List<HoldDetailCollectionVO>();
                if (repVO.ResultList != null && repVO.ResultList.HoldingDetailInfoList != null)
                {
                    newList = repVO.ResultList.HoldingDetailInfoList;
                }
                newCount = newList.Count;
                List<HoldDetailCollectionVO> list = CommonMethod.MergeList(
                    (List<HoldDetailCollectionVO>)userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()], newList,
                    x => x.HoldNO.ToString(), x => x.CurHoldQuantity == 0);
                userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()] = list;
                userData.HoldDetailUpdateTime = repVO.Result.UpdateTime;
                return list;
            }
        }

        /// <summary>
        /// 查询持仓明细(同步): the forced refresh after a trade; queries the server and returns the merged list
        /// </summary>
        /// <returns>持仓明细, null when the query failed</returns>
        public List<HoldDetailCollectionVO> GetHoldDetailViewInfo()
        {
            try
            {
                int newCount;
                return QueryHoldDetail(out newCount);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
            return null;
        }
    }
}
