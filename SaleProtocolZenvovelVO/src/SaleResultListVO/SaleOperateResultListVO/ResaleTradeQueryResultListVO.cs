using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 二次发售成交查询记录列表
    /// </summary>
    public class ResaleTradeQueryResultListVO : RecordListVO<ResaleTradeQueryResultCollectionVO>
    {
    }
}
