using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 持仓明细查询记录列表
    /// </summary>
    public class HoldDetailResultListVO : RecordListVO<HoldDetailResultCollectionVO>
    {
    }
}
