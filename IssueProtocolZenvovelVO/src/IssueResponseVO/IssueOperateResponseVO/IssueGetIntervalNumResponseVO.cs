/*
 * Single-result reply for get_interval_num over IssueGetIntervalNumResultVO. It only sets that
 * protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueGetIntervalNumResponseVO : ResultResponseVO<IssueGetIntervalNumResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.get_interval_num.ToString();
        }
    }
}
