/*
 * Number range response with one SaleGetIntervalNumResultVO as RESULT. Only protocolName,
 * get_interval_num, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 取号码区间响应
    /// </summary>
    public class SaleGetIntervalNumResponseVO : ResultResponseVO<SaleGetIntervalNumResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.get_interval_num.ToString();
        }
    }
}
