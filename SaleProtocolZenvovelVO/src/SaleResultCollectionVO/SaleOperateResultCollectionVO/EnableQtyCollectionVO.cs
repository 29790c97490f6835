/*
 * Holds one commodity-code and usable-quantity pair as raw strings, parsing the quantity on read.
 * SaleEnableDeliveryQueryResultCollectionVO and SaleEnableTransferQueryResultCollectionVO inherit
 * it unchanged.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 可交收、可转让持仓查询记录
    /// </summary>
    public class EnableQtyCollectionVO
    {
        private string COI; //商品代码
        private string EQ; //可用数量

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 可用数量
        /// </summary>
        public long EnableQty
        {
            // The quantity is parsed from EQ through ConvertType on each access.
            get { return ConvertType.StrToLong(this.EQ); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tags follow field order. COI "A" and EQ "5" give "<COI>A</COI><EQ>5</EQ>", and a
            // null field gives an empty tag.
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<EQ>" + this.EQ + "</EQ>");
            return sb.ToString();
        }
    }
}
