/*
 * Stores commodity, side and price conditions for a reference-quantity query, keeping side and
 * price as text that ConvertType parses on every read.
 */
using System;

using UtilCommon;

namespace SaleService.VO
{
    /// <summary>
    /// 下单参考量查询条件VO
    /// </summary>
    public class OrderBuySellQtyQueryConditionVO
    {
        private string COI = string.Empty;
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        private string BS = string.Empty;
        public short BuySell
        {
            get { return ConvertType.StrToShort(BS); }
            // Setting 1 stores "1"; the getter parses it back with StrToShort.
            set { BS = Convert.ToString(value); }
        }
        private string P = string.Empty;
        public double Price
        {
            get { return ConvertType.StrToDouble(P); }
            set { P = Convert.ToString(value); }
        }
    }
}
