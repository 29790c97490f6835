using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 过户申请查询记录列表
    /// </summary>
    public class SaleTransferQueryResultListVO : RecordListVO<SaleTransferQueryResultCollectionVO>
    {
    }
}
