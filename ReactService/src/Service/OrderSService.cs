using System;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 下单服务：建仓(委托类型 1)或平仓(委托类型 2)
    /// </summary>
    public class OrderSService
    {
        /// <summary>
        /// 下单(同步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <returns>返回包(RetCode &lt; 0 时 RetMessage 为错误码文件中的文字), null when no reply</returns>
        public OrderSResponseVO OrderSBySync(OrderSConditionVO conditionVO)
        {
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("同步下单出错，参数conditionVO值为空");
                return null;
            }
            try
            {
                return OrderS(conditionVO);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
            return null;
        }

        private OrderSResponseVO OrderS(OrderSConditionVO conditionVO)
        {
            return ServiceRequest.Send<OrderSResponseVO>(conditionVO.OrderType == 1 ? "建仓下单" : "平仓下单", userInfo =>
            {
                OrderSRequestVO reqVO = new OrderSRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.BuySell = conditionVO.BuySell;
                reqVO.CommodityID = conditionVO.CommodityID;
                reqVO.OrderPrice = conditionVO.OrderPrice;
                reqVO.OrderQuantity = conditionVO.OrderQuantity;
                reqVO.OrderType = conditionVO.OrderType;
                reqVO.DotDiff = conditionVO.DotDiff;
                reqVO.CloseMode = conditionVO.CloseMode;
                reqVO.HoldingID = conditionVO.HoldingID;
                reqVO.TradeTargerID = conditionVO.TradeTargerID;
                reqVO.IsPartTrade = conditionVO.IsPartTrade;
                // Each order carries a fresh key, so the server can refuse a repeated one.
                reqVO.RandomKey = Guid.NewGuid().ToString("N");
                return reqVO;
            }, x => x.Result);
        }
    }
}
