namespace BillService.VO
{
    /// <summary>
    /// 已出库仓单查询条件
    /// </summary>
    public class OutBillQueryConditionVO : PageConditionVO
    {
    }
}
