/*
 * Queries the member's hold totals per commodity on a background request, indexes them by
 * commodity ID for FirmHoldSumCollectionHandle and returns the reply's list. A query without a
 * list returns null and stores nothing.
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
    /// 会员持仓汇总查询服务
    /// </summary>
    public class FirmHoldSumQueryService
    {
        /// <summary>
        /// 会员持仓汇总查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QueryFirmHoldSumByAsync(WaitCallback callback)
        {
            ServiceRequest.Start("会员持仓汇总查询异步查询出错，参数{0}值为空", callback, QueryFirmHoldSum);
        }

        private List<FirmHoldSumCollectionVO> QueryFirmHoldSum()
        {
            // Only the user ID and session ID go into the request; for a reply without ResultList,
            // the list selector gives null.
            List<FirmHoldSumCollectionVO> list = ServiceRequest.QueryList<FirmHoldSumQueryResponseVO, FirmHoldSumCollectionVO>("会员持仓汇总查询", userInfo =>
            {
                FirmHoldSumQueryRequestVO reqVO = new FirmHoldSumQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.FirmHoldSumList);
            if (list == null)
            {
                return null;
            }
            Dictionary<string, FirmHoldSumCollectionVO> firmHoldSumCollection = new Dictionary<string, FirmHoldSumCollectionVO>();
            foreach (FirmHoldSumCollectionVO firmHoldSum in list)
            {
                // A repeated commodity ID keeps the last row in the dictionary, while the returned
                // list still has every row.
                firmHoldSumCollection[firmHoldSum.CommodityID] = firmHoldSum;
            }
            FirmHoldSumCollectionHandle.FirmHoldSumCollectionAdd(firmHoldSumCollection);
            return list;
        }
    }
}
