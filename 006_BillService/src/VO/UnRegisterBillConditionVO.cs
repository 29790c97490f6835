namespace BillService.VO
{
    /// <summary>
    /// 未注册仓单查询条件
    /// </summary>
    public class UnRegisterBillConditionVO : PageConditionVO
    {
    }
}
