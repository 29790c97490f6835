/*
 * Defines the commodity delivery-warehouse query, taking its fields and text from
 * CommodityIDRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:商品交收仓库查询请求
    /// </summary>
    public class IssueWarehouseQueryRequestVO : CommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueWarehouseQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // Uses commodity_warehouse_query, while WarehouseQueryRequestVO on the same base uses
            // warehouse_query; the two differ only in this name and the reply type.
            protocolName = EProtocolName.commodity_warehouse_query.ToString();
        }
    }
}
