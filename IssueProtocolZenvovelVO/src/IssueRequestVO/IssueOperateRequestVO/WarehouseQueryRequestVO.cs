/*
 * Defines the warehouse query on CommodityIDRequestVO, which supplies its fields and text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:仓库查询请求
    /// </summary>
    public class WarehouseQueryRequestVO : CommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new WarehouseQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // Shares its base with IssueWarehouseQueryRequestVO but sends warehouse_query instead
            // of commodity_warehouse_query.
            protocolName = EProtocolName.warehouse_query.ToString();
        }
    }
}
