namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 过户申请结果
    /// </summary>
    public class SaleTransferApplyResultVO : RetResultVO
    {
    }
}
