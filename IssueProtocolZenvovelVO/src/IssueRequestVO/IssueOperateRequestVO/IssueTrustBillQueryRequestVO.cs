/*
 * Defines the trusteeable warehouse-receipt query; its fields and text all come from
 * CommodityWarehouseRequestVO, and this class only fixes the protocol name and reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:可托管仓单查询请求
    /// </summary>
    public class IssueTrustBillQueryRequestVO : CommodityWarehouseRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueTrustBillQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // IssueVerifycodeApplyRequestVO shares the same base but uses verifycode_apply.
            protocolName = EProtocolName.trust_bill_query.ToString();
        }
    }
}
