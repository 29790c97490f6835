namespace BillService.VO
{
    /// <summary>
    /// 注册仓单查询条件
    /// </summary>
    public class RegisterBillQueryConditionVO : PageConditionVO
    {
    }
}
