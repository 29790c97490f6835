namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 过户申请查询结果
    /// </summary>
    public class SaleTransferQueryResultVO : RetResultVO
    {
    }
}
