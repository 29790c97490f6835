namespace BillService.VO
{
    /// <summary>
    /// 申请出库查询条件
    /// </summary>
    public class ApplyOutBillCoditionVO : PageConditionVO
    {
    }
}
