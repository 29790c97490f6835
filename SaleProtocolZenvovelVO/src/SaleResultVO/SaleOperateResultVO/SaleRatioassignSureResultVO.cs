namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 比例配售确认结果
    /// </summary>
    public class SaleRatioassignSureResultVO : RetResultVO
    {
    }
}
