/*
 * Carries an application ID as a query condition, stored in a backing field that starts as an
 * empty string rather than null.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 过户申报记录查询条件VO类
    /// </summary>
    public class SaleTrustapplyRevokeConditionVO
    {
        public SaleTrustapplyRevokeConditionVO() { }
        
        /// <summary>
        /// 申请编号
        /// </summary>
        private string AI  = string.Empty;
        /// <summary>
        /// 申请编号
        /// </summary>
        public string ApplyID
        {
            set { AI = value; }
            get { return AI; }
        }
    }
}
