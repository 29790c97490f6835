namespace BillService.VO
{
    /// <summary>
    /// 交割环节查询条件
    /// </summary>
    public class DeliveryBillConditionVO : PageConditionVO
    {
    }
}
