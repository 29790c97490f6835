/*
 * Response for warehouse_query, distinct from the commodity_warehouse_query one. RESULT is a
 * WarehouseQueryResultVO, and RESULTLIST is a WarehouseQueryResultListVO holding
 * WarehouseQueryResultCollectionVO records.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class WarehouseQueryResponseVO : ResultListResponseVO<WarehouseQueryResultVO, WarehouseQueryResultListVO, WarehouseQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.warehouse_query.ToString();
        }
    }
}
