/*
 * Number submission response with one SaleSubmitNumResultVO as RESULT. It sets protocolName to
 * submit_num.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 提交选号响应
    /// </summary>
    public class SaleSubmitNumResponseVO : ResultResponseVO<SaleSubmitNumResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.submit_num.ToString();
        }
    }
}
