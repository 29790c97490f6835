/*
 * Response whose protocolName is commodity_warehouse_query rather than a name matching the class.
 * RESULT is an IssueWarehouseQueryResultVO, and RESULTLIST is an IssueWarehouseQueryResultListVO
 * of IssueWarehouseQueryResultCollectionVO records.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueWarehouseQueryResponseVO : ResultListResponseVO<IssueWarehouseQueryResultVO, IssueWarehouseQueryResultListVO, IssueWarehouseQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commodity_warehouse_query.ToString();
        }
    }
}
