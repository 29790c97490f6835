using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 条件单查询记录列表
    /// </summary>
    public class ConditionOrderQueryResultListVO : RecordListVO<ConditionOrderInfo>
    {
    }
}
