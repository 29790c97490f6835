using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 托管计划查询记录列表
    /// </summary>
    public class SaleTrustplanQueryResultListVO : RecordListVO<SaleTrustplanQueryResultCollectionVO>
    {
    }
}
