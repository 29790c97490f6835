/*
 * Holds one transfer-application row as five raw strings. Only the quantity is converted, to long
 * on read. The receiving party's code and the state are passed through, and ToString echoes the
 * raw strings.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 过户申请查询记录
    /// </summary>
    public class SaleTransferQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string TAI; //过户申请号
        private string COI; //商品代码
        private string TQ; //过户数量
        private string ABI; //受让方代码
        private string S; //状态

        /// <summary>
        /// 过户申请号
        /// </summary>
        public string TransferApplyID
        {
            get { return this.TAI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 过户数量
        /// </summary>
        public long TransferQty
        {
            // TQ is parsed through ConvertType on each read.
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 受让方代码
        /// </summary>
        public string AcceptBelongerID
        {
            // The property is named AcceptBelongerID but is backed by the ABI field, which is
            // returned unchanged.
            get { return this.ABI; }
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
            // TAI, COI, TQ, ABI and S are each wrapped in same-named tags, in this order. A null
            // field gives an empty tag.
            sb.Append("<TAI>" + this.TAI + "</TAI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<ABI>" + this.ABI + "</ABI>");
            sb.Append("<S>" + this.S + "</S>");
            return sb.ToString();
        }
    }
}
