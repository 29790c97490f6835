/*
 * Sends a stop-loss and stop-profit price setting for one holding of the current user. The public
 * method checks its arguments and queues the work on a pool thread through ServiceRequest.Start.
 * The private method builds the request from the logged-in user and the condition, and sends it
 * through ServiceRequest.Send.
 */
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 设置止损止盈服务
    /// </summary>
    public class SetLossProfitService
    {
        /// <summary>
        /// 设置止损止盈(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void SetLossProfitByAsync(SetLossProfitConditionVO conditionVO, WaitCallback callback)
        {
            // When conditionVO or callback is null, the missing argument is only logged, nothing
            // is sent and callback never runs.
            ServiceRequest.Start("设置止损止盈异步出错，参数{0}值为空", conditionVO, callback, SetLossProfit);
        }

        private SetLossProfitResponseVO SetLossProfit(SetLossProfitConditionVO conditionVO)
        {
            // A refused reply still comes back with its error text. No user, no reply or no result
            // gives null.
            return ServiceRequest.Send<SetLossProfitResponseVO>("设置止损止盈", userInfo =>
            {
                SetLossProfitRequestVO reqVO = new SetLossProfitRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                reqVO.BuySellType = conditionVO.BuySellType;
                reqVO.HoldingID = conditionVO.HoldingID;
                reqVO.StopLossPrice = conditionVO.StopLossPrice;
                reqVO.StopProfitPrice = conditionVO.StopProfitPrice;
                return reqVO;
            }, x => x.Result);
        }
    }
}
