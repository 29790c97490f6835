/*
 * Holds the conditions of a hold-detail query: a commodity ID plus a start row and record count
 * for paging, each a plain property over one field.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 持仓明细查询条件信息VO
    /// </summary>
    public class HoldDetailQueryConditionVO
    {
        #region 属性

        /// <summary>
        /// CommodityID starts empty rather than null.
        /// </summary>
        string commodityID = string.Empty;
        /// <summary>
        /// Both paging values start at 0, and nothing rejects negative values.
        /// </summary>
        int startNum = 0;
        int recordCount = 0;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get {  return commodityID; }
            set { commodityID = value; }
        }

        /// <summary>
        /// 委托查询开始的行数
        /// </summary>
        public int StartNum
        {
            get { return startNum; }
            set { startNum = value; }
        }

        /// <summary>
        /// 委托查询总数
        /// </summary>
        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value; }
        }
        #endregion


    }


}
