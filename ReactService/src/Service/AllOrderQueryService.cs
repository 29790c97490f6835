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
    /// 委托查询服务: an incremental query; the server sends the rows changed since the update time
    /// of the last reply, and they are merged into the user's cached list.
    /// </summary>
    public class AllOrderQueryService : IncrementalQueryService<OrderInfoCollectionVO>
    {
        public AllOrderQueryService()
            : base("委托查询", EUserDataName.OrderData, x => x.OrderNO.ToString(), null)
        {
        }

        /// <summary>
        /// 委托查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryAllOrderAsync(WaitCallback callback)
        {
            QueryAsync(callback, false);
        }

        /// <summary>
        /// 委托查询(强制刷新, 异步): after an order, asks up to Constans.TRYCOUNT times, Constans.TRYINTERVAL
        /// ms apart, until the server reports a change.
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryMuchAllOrderAsync(WaitCallback callback)
        {
            QueryAsync(callback, true);
        }

        protected override void SetUpdateTime(UserDataVO userData, string updateTime)
        {
            userData.OrderUpdateTime = updateTime;
        }

        protected override ResultVO Send(UserInfoVO userInfo, UserDataVO userData, out List<OrderInfoCollectionVO> rows, out string newUpdateTime)
        {
            OrderQueryRequestVO reqVO = new OrderQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.UpdateTime = userData.OrderUpdateTime;
            OrderQueryResponseVO repVO = (OrderQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            OrderQueryResultVO result = repVO == null ? null : repVO.Result;
            rows = result == null || repVO.ResultList == null ? null : repVO.ResultList.OrderList;
            newUpdateTime = result == null ? null : result.UpdateTime;
            return result;
        }
    }
}
