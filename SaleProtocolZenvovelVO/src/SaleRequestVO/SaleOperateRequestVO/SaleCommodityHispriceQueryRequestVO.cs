/*
 * Builds the commodity price-history query from a commodity code, a start time, a query direction
 * and a record count. Unlike the neighbouring requests, it derives straight from RequestVO and
 * carries no session field. It also builds its text from scratch instead of extending a base
 * string.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 商品历史价格查询请求
    /// </summary>
    public class SaleCommodityHispriceQueryRequestVO : RequestVO
    {
        private string COI; //商品代码
        private string SD; //起始时间
        private string BF; //查询方向
        private string CNT; //记录数

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 起始时间
        /// </summary>
        public string StartTime
        {
            get { return this.SD; }
            set { this.SD = value; }
        }

        /// <summary>
        /// 查询方向
        /// </summary>
        public short Direction
        {
            get { return ConvertType.StrToShort(this.BF); }
            set { this.BF = value.ToString(); }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public long RecordCount
        {
            get { return ConvertType.StrToLong(this.CNT); }
            // RecordCount = 50 stores "50" for the <CNT> tag, and the getter converts it back with
            // ConvertType.StrToLong.
            set { this.CNT = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SaleCommodityHispriceQueryResponseVO();
        }

        /// <summary>
        /// Returns true for this request type whatever its field values are.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_hisprice_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Starts with a header line of ten '#' characters on each side of the protocol name,
            // for example ##########commodity_hisprice_query##########, followed by the four tags.
            // The name shown is whatever protocolName holds when this method runs.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<SD>" + this.SD + "</SD>");
            sb.Append("<BF>" + this.BF + "</BF>");
            sb.Append("<CNT>" + this.CNT + "</CNT>");
            return sb.ToString();
        }
    }
}
