using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService.Enum;
using ReactService.VO;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 持仓明细查询服务: an incremental query; the server sends the rows changed since the update time
    /// of the last reply, and they are merged into the user's cached list.
    /// </summary>
    public class HoldDetailQueryService : IncrementalQueryService<HoldDetailCollectionVO>
    {
        public HoldDetailQueryService()
            : base("持仓明细查询", EUserDataName.HoldDetailData, x => x.HoldNO.ToString(), x => x.CurHoldQuantity == 0)
        {
        }

        /// <summary>
        /// 持仓明细查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryHoldDetailByAsync(WaitCallback callback)
        {
            QueryAsync(callback, false);
        }

        protected override void SetUpdateTime(UserDataVO userData, string updateTime)
        {
            userData.HoldDetailUpdateTime = updateTime;
        }

        protected override ResultVO Send(UserInfoVO userInfo, UserDataVO userData, out List<HoldDetailCollectionVO> rows, out string newUpdateTime)
        {
            HoldDetailQueryRequestVO reqVO = new HoldDetailQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.UpdateTime = userData.HoldDetailUpdateTime;
            HoldDetailQueryResponseVO repVO = (HoldDetailQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            HoldDetailResultVO result = repVO == null ? null : repVO.Result;
            rows = result == null || repVO.ResultList == null ? null : repVO.ResultList.HoldingDetailInfoList;
            newUpdateTime = result == null ? null : result.UpdateTime;
            return result;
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
                return Query(out newCount);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
            return null;
        }
    }
}
