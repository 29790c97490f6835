/*
 * Holds one directed-allotment order row as five raw strings. Quantity and price are parsed when
 * read, and the state is passed through. ToString echoes every raw field in tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 定向配售委托查询记录
    /// </summary>
    public class SaleSpecassignOrderQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string AI; //配售号
        private string COI; //商品代码
        private string Q; //配售数量
        private string P; //配售价格
        private string S; //状态

        /// <summary>
        /// 配售号
        /// </summary>
        public string AssignID
        {
            get { return this.AI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 配售数量
        /// </summary>
        public long Quantity
        {
            // Q is parsed as long on each read.
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// 配售价格
        /// </summary>
        public double Price
        {
            // P is parsed as double on each read.
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            // The state string is returned as stored, with no mapping here.
            get { return this.S; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tags follow field order, AI, COI, Q, P then S. A null field gives an empty tag.
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<Q>" + this.Q + "</Q>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<S>" + this.S + "</S>");
            return sb.ToString();
        }
    }
}
