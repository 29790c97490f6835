using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 比例配售成交查询记录列表
    /// </summary>
    public class SaleRadiotradeQueryResultListVO : RecordListVO<SaleRadiotradeQueryResultCollectionVO>
    {
    }
}
