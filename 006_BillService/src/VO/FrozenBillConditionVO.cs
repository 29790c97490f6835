namespace BillService.VO
{
    /// <summary>
    /// 冻结仓单查询条件
    /// </summary>
    public class FrozenBillConditionVO : PageConditionVO
    {
    }
}
