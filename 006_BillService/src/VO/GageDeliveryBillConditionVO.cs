namespace BillService.VO
{
    /// <summary>
    /// 抵顶交收仓单查询条件
    /// </summary>
    public class GageDeliveryBillConditionVO : PageConditionVO
    {
    }
}
