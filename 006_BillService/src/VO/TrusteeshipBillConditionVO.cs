namespace BillService.VO
{
    /// <summary>
    /// 托管仓单查询条件
    /// </summary>
    public class TrusteeshipBillConditionVO : PageConditionVO
    {
    }
}
