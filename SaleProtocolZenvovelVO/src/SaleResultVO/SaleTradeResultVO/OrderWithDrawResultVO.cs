namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 委托撤单结果
    /// </summary>
    public class OrderWithDrawResultVO : RetResultVO
    {
    }
}
