using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 取可选号码记录列表
    /// </summary>
    public class SaleGetLabelledResultListVO : RecordListVO<SaleGetLabelledResultCollectionVO>
    {
    }
}
