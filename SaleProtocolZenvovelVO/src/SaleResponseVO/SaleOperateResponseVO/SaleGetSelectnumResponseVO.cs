/*
 * Selected number response with one SaleGetSelectnumResultVO as RESULT. Its protocol name is
 * getselectnum_query, which differs from the class name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 已选号码查询响应
    /// </summary>
    public class SaleGetSelectnumResponseVO : ResultResponseVO<SaleGetSelectnumResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.getselectnum_query.ToString();
        }
    }
}
