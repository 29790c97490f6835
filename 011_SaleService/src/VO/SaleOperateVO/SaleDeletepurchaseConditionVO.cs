namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 撤销配售条件VO类
    /// </summary>
    public class SaleDeletepurchaseConditionVO
    {
        /// <summary>
        /// The purchase number defaults to an empty string, and the setter stores any value without
        /// checking it.
        /// </summary>
        public SaleDeletepurchaseConditionVO() { }

        /// <summary>
        /// 配售编号
        /// </summary>
        private string PI = string.Empty;
        /// <summary>
        /// 配售编号
        /// </summary>
        public string PurchaseID
        {
            set { PI = value; }
            get { return PI; }
        }
    }
}
