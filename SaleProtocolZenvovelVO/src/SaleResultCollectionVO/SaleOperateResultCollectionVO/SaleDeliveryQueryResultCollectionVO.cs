/*
 * Holds one delivery-application row as six raw strings. Only the quantity is converted, to long
 * on read. The date and the state stay as strings, and ToString echoes all six in tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 交收申请查询记录
    /// </summary>
    public class SaleDeliveryQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string DAI; //交收申请号
        private string COI; //商品代码
        private string WI; //仓库代码
        private string DQ; //交收数量
        private string DD; //交收日期
        private string S; //状态

        /// <summary>
        /// 交收申请号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
        }

        /// <summary>
        /// 交收数量
        /// </summary>
        public long DeliveryQty
        {
            // DQ is parsed through ConvertType each time this property is read.
            get { return ConvertType.StrToLong(this.DQ); }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        public string DeliveryDate
        {
            // The date is returned as stored, with no date parsing or format check here.
            get { return this.DD; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            // The state string is passed through, and this class maps no codes to meanings.
            get { return this.S; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // DAI, COI, WI, DQ, DD and S are each wrapped in same-named tags, in this order. A
            // null field gives an empty tag.
            sb.Append("<DAI>" + this.DAI + "</DAI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<DQ>" + this.DQ + "</DQ>");
            sb.Append("<DD>" + this.DD + "</DD>");
            sb.Append("<S>" + this.S + "</S>");
            return sb.ToString();
        }
    }
}
