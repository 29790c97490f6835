namespace BillService.VO
{
    /// <summary>
    /// 注册仓单申请查询条件
    /// </summary>
    public class RegisterBillApplyConditionVO : PageConditionVO
    {
    }
}
