namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 过户确认结果
    /// </summary>
    public class SaleTransferSureResultVO : RetResultVO
    {
    }
}
