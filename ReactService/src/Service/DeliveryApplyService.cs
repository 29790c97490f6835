/*
 * Sends a deferred-delivery application for a hold, a bill and a quantity on a background request,
 * and returns the whole DeliveryApplyResponseVO to the caller rather than just its result.
 */
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 延后交收申请服务
    /// </summary>
    public class DeliveryApplyService
    {
        /// <summary>
        /// 延后交收申请(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void DeliveryApplyByAsync(DeliveryApplyConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("延后交收申请异步出错，参数{0}值为空", conditionVO, callback, DeliveryApply);
        }

        private DeliveryApplyResponseVO DeliveryApply(DeliveryApplyConditionVO conditionVO)
        {
            // Send gets the request builder and a selector for the reply's Result; the hold ID,
            // bill ID and delivery quantity are copied unchanged from the condition.
            return ServiceRequest.Send<DeliveryApplyResponseVO>("延后交收申请", userInfo =>
            {
                DeliveryApplyRequestVO reqVO = new DeliveryApplyRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.HoldID = conditionVO.HoldID;
                reqVO.BillID = conditionVO.BillID;
                reqVO.DeliveryQty = conditionVO.DeliveryQty;
                return reqVO;
            }, x => x.Result);
        }
    }
}
