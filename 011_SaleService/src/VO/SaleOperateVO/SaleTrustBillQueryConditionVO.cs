namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 仓单查询条件VO类
    /// </summary>
    public class SaleTrustBillQueryConditionVO
    {
        /// <summary>
        /// Both fields default to an empty string, so a caller may leave the optional warehouse
        /// code unset without it becoming null.
        /// </summary>
        public SaleTrustBillQueryConditionVO() { }
        
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI  = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }

        /// <summary>
        /// 交割库代码，可选
        /// </summary>
                private string WI = string.Empty;
        /// <summary>
        /// 交割库代码，可选
        /// </summary>
        public string WarehouseID
        {
            // An empty string is the unset value for this optional field; the setter does not
            // check or trim what it is given.
            set { WI = value; }
            get { return WI; }
        }

    }
}
