/*
 * Queries commodity definitions on a background request and keeps CommodityCollectionHandle in
 * step. A query for every commodity rebuilds the cached dictionary, while a query for one
 * commodity merges its rows into a copy of the cached one. The list from the reply goes back to
 * the caller; a failed query returns null and leaves the cache as it was.
 */
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 商品信息查询服务
    /// </summary>
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// 商品信息查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void QueryCommodityByAsync(CommodityInfoQueryConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("商品信息查询异步出错，参数{0}值为空", conditionVO, callback, QueryCommodityInfo);
        }

        private List<CommodityCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO conditionVO)
        {
            // QueryList is given the request builder and selectors for the reply's Result and its
            // commodity list; the list selector turns a missing ResultList into null instead of
            // throwing.
            List<CommodityCollectionVO> list = ServiceRequest.QueryList<CommodityQueryResponseVO, CommodityCollectionVO>("商品信息查询", userInfo =>
            {
                CommodityQueryRequestVO reqVO = new CommodityQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.CommodityList);
            if (list == null)
            {
                return null;
            }
            // A query of every commodity replaces the collection; a query of one commodity
            // updates its entry.
            Dictionary<string, CommodityCollectionVO> commodityCollection = new Dictionary<string, CommodityCollectionVO>();
            Dictionary<string, CommodityCollectionVO> oldCollection = CommodityCollectionHandle.GetCommodityCollection();
            // Example: the cache holds A and B, and a query for B returns B2, so the new
            // dictionary holds A and B2; a query with an empty commodity ID that returns A2 and C
            // gives just A2 and C, and B is dropped.
            if (!string.IsNullOrEmpty(conditionVO.CommodityID) && oldCollection != null)
            {
                // The old dictionary is copied, not edited, so code still holding it sees no
                // change.
                commodityCollection = new Dictionary<string, CommodityCollectionVO>(oldCollection);
            }
            foreach (CommodityCollectionVO commodity in list)
            {
                commodityCollection[commodity.CommodityID] = commodity;
            }
            CommodityCollectionHandle.CommodityCollectionAdd(commodityCollection);
            return list;
        }
    }
}
