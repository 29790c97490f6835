/*
 * Ratio placement confirmation response with one SaleRatioassignSureResultVO as RESULT. Only
 * protocolName, ratioassign_sure, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 比例配售确认响应
    /// </summary>
    public class SaleRatioassignSureResponseVO : ResultResponseVO<SaleRatioassignSureResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_sure.ToString();
        }
    }
}
