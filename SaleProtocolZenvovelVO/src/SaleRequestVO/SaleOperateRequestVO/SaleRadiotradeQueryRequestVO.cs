/*
 * Query request sent under protocol name radiotrade_query that adds no fields to SessionRequestVO
 * and returns a new SaleRadiotradeQueryResponseVO as its response object on each call.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 比例配售成交查询请求
    /// </summary>
    public class SaleRadiotradeQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleRadiotradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.radiotrade_query.ToString();
        }
    }
}
