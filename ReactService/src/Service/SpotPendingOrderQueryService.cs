/*
 * Queries the current user's spot pending orders on a pool thread. ServiceRequest.QueryList sends
 * the request and checks the reply. A successful list is then passed to
 * SpotPendingOrderCollectionHandle before it reaches the callback.
 */
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;

namespace ReactService.Service
{
    /// <summary>
    /// 现货挂单查询服务
    /// </summary>
    public class SpotPendingOrderQueryService
    {
        /// <summary>
        /// 现货挂单查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QuerySpotPendingOrderByAsync(WaitCallback callback)
        {
            // A null callback is only logged and no query is sent.
            ServiceRequest.Start("现货挂单查询异步查询出错，参数{0}值为空", callback, QuerySpotPendingOrder);
        }

        private List<SpotPendingOrderCollectionVO> QuerySpotPendingOrder()
        {
            // A reply without ResultList gives an empty list. A failed or refused query gives
            // null.
            List<SpotPendingOrderCollectionVO> list = ServiceRequest.QueryList<SpotPendingOrderQueryResponseVO, SpotPendingOrderCollectionVO>("现货挂单查询", userInfo =>
            {
                SpotPendingOrderQueryRequestVO reqVO = new SpotPendingOrderQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.SpotPendingOrderInfoList);
            // Only a successful list goes to the handle, and that includes an empty one.
            if (list != null)
            {
                SpotPendingOrderCollectionHandle.EspecialMemberCollectionAdd(list);
            }
            return list;
        }
    }
}
