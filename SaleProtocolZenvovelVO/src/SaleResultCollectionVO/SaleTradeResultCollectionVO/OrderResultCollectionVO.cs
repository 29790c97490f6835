using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 委托查询记录
    /// </summary>
    public class OrderResultCollectionVO
    {
        // The service's buffer file holds these string fields in this order (read back by
        // reflection), so no other private string field may be declared here.
        private string ON; //委托号
        private string OT; //委托时间
        private string OS; //委托状态
        private string BS; //买卖方向
        private string COI; //商品代码
        private string OP; //委托价格
        private string OQ; //委托数量
        private string BQ; //未成交数量
        private string WDT; //撤单时间

        /// <summary>
        /// 委托号
        /// </summary>
        public long OrderNo
        {
            get { return ConvertType.StrToLong(this.ON); }
            set { this.ON = value.ToString(); }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            get { return this.OT; }
            set { this.OT = value; }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public short Status
        {
            get { return ConvertType.StrToShort(this.OS); }
            set { this.OS = value.ToString(); }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BSFlag
        {
            get { return ConvertType.StrToShort(this.BS); }
            set { this.BS = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            get { return ConvertType.StrToDouble(this.OP); }
            set { this.OP = value.ToString(); }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            get { return ConvertType.StrToLong(this.OQ); }
            set { this.OQ = value.ToString(); }
        }

        /// <summary>
        /// 未成交数量
        /// </summary>
        public long BalanceQty
        {
            get { return ConvertType.StrToLong(this.BQ); }
            set { this.BQ = value.ToString(); }
        }

        /// <summary>
        /// 撤单时间
        /// </summary>
        public string WithdrawTime
        {
            get { return this.WDT; }
            set { this.WDT = value; }
        }

        /// <summary>
        /// Not a string field: the order buffer file fills every private string field in order,
        /// and the order type is not written there.
        /// </summary>
        private short orderType;

        /// <summary>
        /// 委托类型
        /// </summary>
        public short OrderType
        {
            get { return this.orderType; }
            set { this.orderType = value; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ON>" + this.ON + "</ON>");
            sb.Append("<OT>" + this.OT + "</OT>");
            sb.Append("<OS>" + this.OS + "</OS>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<OP>" + this.OP + "</OP>");
            sb.Append("<OQ>" + this.OQ + "</OQ>");
            sb.Append("<BQ>" + this.BQ + "</BQ>");
            sb.Append("<WDT>" + this.WDT + "</WDT>");
            return sb.ToString();
        }
    }
}
