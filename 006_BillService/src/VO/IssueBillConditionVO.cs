namespace BillService.VO
{
    /// <summary>
    /// 发行仓单查询条件
    /// </summary>
    public class IssueBillConditionVO : PageConditionVO
    {
    }
}
