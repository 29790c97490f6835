/*
 * Queries deferred-delivery applications on a background request, using only the user ID and
 * session ID with no condition, and returns the list from the reply without caching it.
 */
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Service
{
    /// <summary>
    /// 延后交收申请查询服务
    /// </summary>
    public class DeliveryApplyQueryService
    {
        /// <summary>
        /// 延后交收申请查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QueryDeliveryApplyByAsync(WaitCallback callback)
        {
            // This overload takes no condition, so the worker method is parameterless.
            ServiceRequest.Start("延后交收申请查询异步查询出错，参数{0}值为空", callback, QueryDeliveryApply);
        }

        private List<DeliveryApplyCollectionVO> QueryDeliveryApply()
        {
            // The request carries just the user ID and session ID; the list selector returns null
            // when the reply has no ResultList.
            return ServiceRequest.QueryList<DeliveryApplyQueryResponseVO, DeliveryApplyCollectionVO>("延后交收申请查询", userInfo =>
            {
                DeliveryApplyQueryRequestVO reqVO = new DeliveryApplyQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.DeliveryApplyInfoList);
        }
    }
}
