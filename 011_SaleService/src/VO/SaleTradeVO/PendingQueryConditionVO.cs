/*
 * Holds the filter for a pending-order query: commodity, side, start and end record numbers and a
 * snapshot time. Only CommodityID starts as an empty string; the other backing fields start null,
 * and BuySell is kept as text and parsed with ConvertType.StrToShort on each read.
 */
using System;

using UtilCommon;

namespace SaleService.VO.SaleTradeVO
{
    /// <summary>
    /// 交易挂单查询的查询条件VO
    /// </summary>
    public class PendingQueryConditionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
        private string BS;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public Int16 BuySell
        {
            get { return ConvertType.StrToShort(BS); }
            set { BS = Convert.ToString(value); }
        }
        private string SN;
        /// <summary>
        /// 查询起始笔数
        /// </summary>
        public string StartNO
        {
            get { return SN; }
            set { SN = value; }
        }
        private string EN;
        /// <summary>
        /// 查询结束笔数
        /// </summary>
        public string EndNO
        {
            get { return EN; }
            set { EN = value; }
        }
        private string ST;
        /// <summary>
        /// 快照时间
        /// </summary>
        public string SnapshotsTime
        {
            get { return ST; }
            set { ST = value; }
        }
        /// <summary>
        /// Declared last but initialised before any constructor body runs, so CommodityID reads
        /// empty until it is set.
        /// </summary>
        private string commodityID = string.Empty;
    }
}
