namespace BillService.VO
{
    /// <summary>
    /// 融资环节查询条件
    /// </summary>
    public class FinancingBillConditionVO : PageConditionVO
    {
    }
}
