using System;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;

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

        /// <summary>
        /// A successful order sends 交易类指令成功 (ETradeEenturst) to the trading window, which then queries its
        /// funds and holdings again, the hold details included.
        /// </summary>
        private OrderSResponseVO OrderS(OrderSConditionVO conditionVO)
        {
            OrderSResponseVO response = ServiceRequest.Send<OrderSResponseVO>(conditionVO.OrderType == 1 ? "建仓下单" : "平仓下单", userInfo =>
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
            if (response != null && response.Result.RetCode >= 0)
            {
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = EFormName.ReactTradeView,
                    FormName = EFormName.ReactTradeView,
                    MessageType = (int)EDemoMessageType.ETradeEenturst,
                    MessageFormat = EMessageFormat.EString,
                    MessageContent = conditionVO.CommodityID
                });
            }
            return response;
        }
    }
}
