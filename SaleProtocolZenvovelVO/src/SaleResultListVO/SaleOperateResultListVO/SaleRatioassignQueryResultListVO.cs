using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 比例配售查询记录列表
    /// </summary>
    public class SaleRatioassignQueryResultListVO : RecordListVO<SaleRatioassignQueryResultCollectionVO>
    {
    }
}
