/*
 * Selectable number response. RESULT is a SaleGetLabelledResultVO, and the list holds
 * SaleGetLabelledResultCollectionVO records in a SaleGetLabelledResultListVO, which the base class
 * prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 取可选号码响应
    /// </summary>
    public class SaleGetLabelledResponseVO : ResultListResponseVO<SaleGetLabelledResultVO, SaleGetLabelledResultListVO, SaleGetLabelledResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.get_labelled.ToString();
        }
    }
}
