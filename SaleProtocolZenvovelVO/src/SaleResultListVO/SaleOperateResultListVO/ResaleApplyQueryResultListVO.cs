using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 二次发售申购查询记录列表
    /// </summary>
    public class ResaleApplyQueryResultListVO : RecordListVO<ResaleApplyQueryResultCollectionVO>
    {
    }
}
