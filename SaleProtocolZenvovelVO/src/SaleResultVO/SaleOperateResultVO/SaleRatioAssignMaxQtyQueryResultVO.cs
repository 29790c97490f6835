namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 比例配售最大数量查询结果
    /// </summary>
    public class SaleRatioAssignMaxQtyQueryResultVO : MaxQtyResultVO
    {
    }
}
