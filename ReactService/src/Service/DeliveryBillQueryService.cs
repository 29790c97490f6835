/*
 * Queries the warehouse bills available for delivering a commodity in a given quantity on a
 * background request, and returns the reply's bill list without caching it.
 */
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 交收仓单查询服务
    /// </summary>
    public class DeliveryBillQueryService
    {
        /// <summary>
        /// 交收仓单查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void QueryDeliveryBillByAsync(DeliveryBillQueryConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("交收仓单查询异步出错，参数{0}值为空", conditionVO, callback, QueryDeliveryBill);
        }

        private List<DeliveryBillCollectionVO> QueryDeliveryBill(DeliveryBillQueryConditionVO conditionVO)
        {
            // The condition's commodity ID and delivery quantity go into the request unchanged,
            // and the session ID is set through the request's sessionID member; for a reply
            // without ResultList, the list selector yields null.
            return ServiceRequest.QueryList<DeliveryBillQueryResponseVO, DeliveryBillCollectionVO>("交收仓单查询", userInfo =>
            {
                DeliveryBillQueryRequestVO reqVO = new DeliveryBillQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.sessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                reqVO.DeliveryQty = conditionVO.DeliveryQty;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.DeliveryBillInfoList);
        }
    }
}
