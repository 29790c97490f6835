/*
 * Queries the member's funds on a background request, hands a non-null list unchanged to
 * FirmFundsCollectionHandle and returns it. A failed query returns null and leaves the handle as
 * it was.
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
    /// 会员资金查询服务
    /// </summary>
    public class FirmFundsQueryService
    {
        /// <summary>
        /// 会员资金查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QueryFirmFundsInfoByAsync(WaitCallback callback)
        {
            ServiceRequest.Start("会员资金查询异步查询出错，参数{0}值为空", callback, QueryFirmFunds);
        }

        private List<FirmFundsCollectionVO> QueryFirmFunds()
        {
            // The request carries only the user ID and session ID; the list selector returns null
            // when the reply has no ResultList.
            List<FirmFundsCollectionVO> list = ServiceRequest.QueryList<FirmFundsQueryResponseVO, FirmFundsCollectionVO>("会员资金查询", userInfo =>
            {
                FirmFundsQueryRequestVO reqVO = new FirmFundsQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.FirmFundsInfoList);
            // Only a non-null list is stored, so after a failed query the handle keeps whatever it
            // held before.
            if (list != null)
            {
                FirmFundsCollectionHandle.FirmFundsCollectionAdd(list);
            }
            return list;
        }
    }
}
