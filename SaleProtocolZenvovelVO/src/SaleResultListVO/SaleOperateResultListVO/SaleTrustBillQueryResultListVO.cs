using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 可托管仓单查询记录列表
    /// </summary>
    public class SaleTrustBillQueryResultListVO : RecordListVO<SaleTrustBillQueryResultCollectionVO>
    {
    }
}
