/*
 * Queries pending order details for one commodity and side, over a start-to-end sequence range, at
 * a snapshot time. It derives directly from RequestVO and carries no user or session fields.
 * ToString therefore builds its text itself, starting with a banner line holding the protocol
 * name. GetResponseVO returns a new PendingQueryResponseVO, and IsSafeCommunicateUrl is overridden
 * to return true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 挂单明细查询请求
    /// </summary>
    public class PendingOrderQueryRequestVO : RequestVO
    {
        /// <summary>
        /// All five values are strings. Only BuySell is exposed as a short, and it is converted
        /// through ConvertType.StrToShort when read.
        /// </summary>
        private string COI; //商品代码
        private string BS; //买卖方向
        private string SN; //起始序号
        private string EN; //结束序号
        private string ST; //快照时间

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(this.BS); }
            set { this.BS = value.ToString(); }
        }

        /// <summary>
        /// 起始序号
        /// </summary>
        public string StartNO
        {
            get { return this.SN; }
            set { this.SN = value; }
        }

        /// <summary>
        /// 结束序号
        /// </summary>
        public string EndNO
        {
            get { return this.EN; }
            set { this.EN = value; }
        }

        /// <summary>
        /// 快照时间
        /// </summary>
        public string SnapshotsTime
        {
            get { return this.ST; }
            set { this.ST = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new PendingQueryResponseVO();
        }

        /// <summary>
        /// Overridden to return true for every instance, as in ConditionOrderQueryRequestVO.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.pendingorder_query.ToString();
        }

        public override string ToString()
        {
            // There is no base.ToString() call, so the output holds only the banner and these five
            // elements.
            StringBuilder sb = new StringBuilder();
            // With protocolName pendingorder_query, the first line reads
            // ##########pendingorder_query########## followed by CR LF.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<SN>" + this.SN + "</SN>");
            sb.Append("<EN>" + this.EN + "</EN>");
            sb.Append("<ST>" + this.ST + "</ST>");
            return sb.ToString();
        }
    }
}
