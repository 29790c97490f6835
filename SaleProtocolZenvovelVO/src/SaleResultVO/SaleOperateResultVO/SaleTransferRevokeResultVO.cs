namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 过户申请撤销结果
    /// </summary>
    public class SaleTransferRevokeResultVO : RetResultVO
    {
    }
}
