/*
 * Sends a spot delivery application for the current user. The public method checks its arguments
 * and queues the work on a pool thread through ServiceRequest.Start. The private method copies the
 * condition's fields into a request and sends it through ServiceRequest.Send, together with the
 * logged-in user's ID and session.
 */
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 现货交收申请服务
    /// </summary>
    public class SpotDeliveryApplyService
    {
        /// <summary>
        /// 现货交收申请(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void SpotDeliveryApplyByAsync(SpotDeliveryApplyConditionVO conditionVO, WaitCallback callback)
        {
            // When conditionVO or callback is null, the missing argument is only logged, nothing
            // is sent and callback never runs.
            ServiceRequest.Start("现货交收申请异步出错，参数{0}值为空", conditionVO, callback, SpotDeliveryApply);
        }

        private SpotDeliveryApplyResponseVO SpotDeliveryApply(SpotDeliveryApplyConditionVO conditionVO)
        {
            // A refused reply (RetCode < 0) is handed back with the error text set by CheckResult.
            // No user, no reply or no result gives null.
            return ServiceRequest.Send<SpotDeliveryApplyResponseVO>("现货交收申请", userInfo =>
            {
                SpotDeliveryApplyRequestVO reqVO = new SpotDeliveryApplyRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                reqVO.BuySell = conditionVO.BuySell;
                reqVO.BillID = conditionVO.BillID;
                reqVO.DelistQty = conditionVO.DelistQty;
                reqVO.DelistPrice = conditionVO.DelistPrice;
                reqVO.TraderDotff = conditionVO.TraderDotff;
                reqVO.DelistMember = conditionVO.DelistMember;
                return reqVO;
            }, x => x.Result);
        }
    }
}
