/*
 * Holds the plan number, commodity code and quantity of a subscription as strings that start empty
 * and are stored as given, with no conversion.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  企业集合财产业务申购
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssuePurchaseConditionVO
    {
		public string TrustPlanID
		{
			get { return TPI; }
			set { TPI = value; }
		}
		public string CommodityID
		{
			get { return COI; }
			set { COI = value; }
		}
		public string IssueQty
		{
			get { return IQ; }
			set { IQ = value; }
		}
        
        private string TPI = string.Empty;//方案编号
        private string COI = string.Empty;//商品代码
        private string IQ = string.Empty;//申购数量
    }
}
