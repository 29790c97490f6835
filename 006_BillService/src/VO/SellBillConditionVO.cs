namespace BillService.VO
{
    /// <summary>
    /// 质押融资仓单查询条件
    /// </summary>
    public class SellBillConditionVO : PageConditionVO
    {
    }
}
