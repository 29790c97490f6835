/*
 * Ratio placement maximum quantity response with one SaleRatioAssignMaxQtyQueryResultVO as RESULT.
 * It sets protocolName to ratioassign_maxqty_query.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 比例配售最大数量查询响应
    /// </summary>
    public class SaleRatioAssignMaxQtyQueryResponseVO : ResultResponseVO<SaleRatioAssignMaxQtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_maxqty_query.ToString();
        }
    }
}
