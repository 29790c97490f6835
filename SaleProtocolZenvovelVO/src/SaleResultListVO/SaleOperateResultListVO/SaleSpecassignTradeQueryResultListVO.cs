using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 定向配售成交查询记录列表
    /// </summary>
    public class SaleSpecassignTradeQueryResultListVO : RecordListVO<SaleSpecassignTradeQueryResultCollectionVO>
    {
    }
}
