namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 货款申报条件VO类
    /// </summary>
    public class SaleTransferFundApplyConditionVO
    {
        /// <summary>
        /// Both values are kept as strings, and nothing here checks that the transfer quantity is
        /// numeric or positive.
        /// </summary>
        public SaleTransferFundApplyConditionVO() { }

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }

        /// <summary>
        /// 过户数量
        /// </summary>
        private string TQ  = string.Empty;
        /// <summary>
        /// 过户数量
        /// </summary>
        public string TransferQty
        {
            // The setter stores the given text as it is, so any parsing or range check has to
            // happen elsewhere.
            set { TQ = value; }
            get { return TQ; }
        }
    }
}
