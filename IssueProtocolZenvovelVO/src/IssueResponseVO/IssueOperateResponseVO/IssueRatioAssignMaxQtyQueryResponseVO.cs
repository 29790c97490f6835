/*
 * Single-result response for ratioassign_maxqty_query; RESULT is an
 * IssueRatioAssignMaxQtyQueryResultVO, and protocolName comes from the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueRatioAssignMaxQtyQueryResponseVO : ResultResponseVO<IssueRatioAssignMaxQtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.ratioassign_maxqty_query.ToString();
        }
    }
}
