/*
 * Holds order-query criteria, keeping each numeric field as a string and converting it back
 * through ConvertType on every read.
 */
using UtilCommon;

namespace SaleService.VO
{
    /// <summary>
    /// 委托查询数据VO
    /// </summary>
    public class OrderQueryConditionVO
    {
        private string buySell;        
        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            // An unset field is a null string, so the getter's result then depends on how
            // ConvertType treats null.
            get { return ConvertType.StrToShort(buySell); }
            set { buySell = value.ToString(); }
        }

        private string orderNO;
        /// <summary>
        /// 订单号,0代表全部
        /// </summary>
        public long OrderNO
        {
            get { return ConvertType.StrToLong(orderNO); }
            // Setting 12345 stores "12345"; the getter parses that string back each time the
            // property is read.
            set { orderNO = value.ToString(); }
        }

        private string commodityID;        
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            // Stored as given, with no conversion.
            get { return commodityID; }
            set { commodityID = value; }
        }

        private string startNum;        
        /// <summary>
        /// 开始记录号
        /// </summary>
        public int StartNum
        {
            get { return ConvertType.StrToInt(startNum); }
            set { startNum = value.ToString(); }
        }

        private string recordCount;        
        /// <summary>
        /// 记录数
        /// </summary>
        public int RecordCount
        {
            get { return ConvertType.StrToInt(recordCount); }
            set { recordCount = value.ToString(); }
        }
    }
}
