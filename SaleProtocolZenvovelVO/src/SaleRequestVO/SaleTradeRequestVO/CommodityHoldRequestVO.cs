/*
 * Abstract base for position queries filtered by commodity code. Commodity code and update time
 * are plain strings, while the session number is exposed as a long but stored as text. ToString
 * appends COI, UT and SI after the user request text. Subclasses pick the protocol name and
 * response type.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 按商品代码查询持仓的请求
    /// </summary>
    public abstract class CommodityHoldRequestVO : UserRequestVO
    {
        private string COI; //商品代码
        private string UT; //更新时间
        private string SI; //会话号

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return this.UT; }
            set { this.UT = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public long SessionID
        {
            // The setter stores the decimal text, so 1001 becomes "1001" and is emitted as
            // <SI>1001</SI>. The getter parses that text back through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<UT>" + this.UT + "</UT>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
