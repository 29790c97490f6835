/*
 * Defines the number-range query; its fields and text come from DeliveryApplyIDRequestVO, and this
 * class sets only the protocol name and reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:号码区间查询请求
    /// </summary>
    public class IssuegetIntervalNumRequestVO : DeliveryApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Returns a new reply object per call.
            return new IssueGetIntervalNumResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.get_interval_num.ToString();
        }
    }
}
