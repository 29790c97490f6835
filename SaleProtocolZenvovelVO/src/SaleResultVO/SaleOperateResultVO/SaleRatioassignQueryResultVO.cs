namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 比例配售查询结果
    /// </summary>
    public class SaleRatioassignQueryResultVO : RetResultVO
    {
    }
}
