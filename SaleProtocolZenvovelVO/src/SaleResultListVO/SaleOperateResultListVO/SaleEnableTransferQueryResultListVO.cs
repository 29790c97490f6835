using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 可过户持仓查询记录列表
    /// </summary>
    public class SaleEnableTransferQueryResultListVO : RecordListVO<SaleEnableTransferQueryResultCollectionVO>
    {
    }
}
