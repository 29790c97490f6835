using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 托管申请查询记录列表
    /// </summary>
    public class SaleTrustapplyQueryResultListVO : RecordListVO<SaleTrustapplyQueryResultCollectionVO>
    {
    }
}
