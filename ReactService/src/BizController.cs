using System;
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;

namespace ReactService
{
    /// <summary>
    /// 业务计算: the fund figures of the account panel, the price precision of a commodity and the
    /// commodity filter of the quote views.
    /// </summary>
    public class BizController
    {
        /// <summary>
        /// 小于此值的数按0处理
        /// </summary>
        private const double ZERO = 0.0000000001;

        /// <summary>
        /// 是否为0
        /// </summary>
        public static bool DoubleIsZero(double value)
        {
            return Math.Abs(value) < ZERO;
        }

        /// <summary>
        /// 价格的小数位数: the number of decimals of the commodity's minimum price step, e.g. 0.01
        /// gives 2, 0.5 gives 1 and 5 gives 0.
        /// </summary>
        public static int GetMinSpreadPriceCount(CommodityCollectionVO commodity)
        {
            if (commodity == null)
            {
                return 0;
            }
            decimal step = Math.Abs((decimal)commodity.PriceMinChange);
            int count = 0;
            while (step != decimal.Truncate(step) && count < 10)
            {
                step *= 10;
                count++;
            }
            return count;
        }

        /// <summary>
        /// 用户能否交易该商品: only the commodities that the commodity query returned for the
        /// logged-on user are handled, and of those only the favourites when the user saved any.
        /// </summary>
        public static bool HandleMyCommodity(string commodityID)
        {
            if (string.IsNullOrEmpty(commodityID))
            {
                return false;
            }
            Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection == null || !commodityCollection.ContainsKey(commodityID))
            {
                return false;
            }
            string[] myCommodityID = ReactMemoryData.GetInstance().MyCommodityID;
            return myCommodityID == null || myCommodityID.Length == 0 || Array.IndexOf(myCommodityID, commodityID) >= 0;
        }

        /// <summary>
        /// 当前权益 = 期初资金 + 持仓占用保证金 + 其他两项 + 浮动盈亏
        /// </summary>
        /// <param name="initBalance">账户期初资金</param>
        /// <param name="realMargin">持仓占用保证金</param>
        /// <param name="inOutFund">出入金</param>
        /// <param name="otherChange">其他变更资金</param>
        /// <param name="floatingPL">浮动盈亏</param>
        public static double CalculateInitFund(double initBalance, double realMargin, double inOutFund, double otherChange, double floatingPL)
        {
            return initBalance + realMargin + inOutFund + otherChange + floatingPL;
        }

        /// <summary>
        /// 占用资金 = 当日保证金 + 挂单冻结资金 + 其他冻结资金
        /// </summary>
        public static double CalculateHoldingFund(double curDayMargin, double orderFrozenFund, double otherFrozenFund)
        {
            return curDayMargin + orderFrozenFund + otherFrozenFund;
        }

        /// <summary>
        /// 可用资金 = 当前权益 - 持仓占用保证金 - 挂单冻结资金 - 其他冻结资金
        /// </summary>
        public static double CalculateRealFund(double initFund, double realMargin, double orderFrozenFund, double otherFrozenFund)
        {
            return initFund - realMargin - orderFrozenFund - otherFrozenFund;
        }

        /// <summary>
        /// 风险率 = (当前权益 - 交收占用) / 占用资金; 0 when nothing is occupied.
        /// </summary>
        public static double CalculateFundRisk(double initFund, double deliveryMargin, double holdingFund)
        {
            if (DoubleIsZero(holdingFund))
            {
                return 0;
            }
            return (initFund - deliveryMargin) / holdingFund;
        }
    }
}
