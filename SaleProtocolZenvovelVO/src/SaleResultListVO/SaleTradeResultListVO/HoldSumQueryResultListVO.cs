using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 持仓汇总查询记录列表
    /// </summary>
    public class HoldSumQueryResultListVO : RecordListVO<HoldSumResultCollectionVO>
    {
    }
}
