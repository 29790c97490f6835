namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 比例配售成交查询结果
    /// </summary>
    public class SaleRadiotradeQueryResultVO : RetResultVO
    {
    }
}
