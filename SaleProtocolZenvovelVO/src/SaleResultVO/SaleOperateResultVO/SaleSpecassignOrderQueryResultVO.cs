namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 定向配售委托查询结果
    /// </summary>
    public class SaleSpecassignOrderQueryResultVO : RetResultVO
    {
    }
}
