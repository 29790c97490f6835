using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 撤单服务
    /// </summary>
    public class WithDrawOrderService
    {
        /// <summary>
        /// 撤单(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void WithDrawOrderByAsync(WithDrawOrderConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("撤单异步出错，参数{0}值为空", conditionVO, callback, WithDrawOrder);
        }

        private WithDrawOrderResponseVO WithDrawOrder(WithDrawOrderConditionVO conditionVO)
        {
            return ServiceRequest.Send<WithDrawOrderResponseVO>("撤单", userInfo =>
            {
                WithDrawOrderRequestVO reqVO = new WithDrawOrderRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.OrderNO = conditionVO.OrderNO;
                return reqVO;
            }, x => x.Result);
        }
    }
}
