/*
 * Exchanges one request object for one response object: XML requests are keyed by protocol name,
 * binary ones by protocol number.
 */
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace CommunicateInterface.Zenvovel.Interface
{
    /// <summary>
    /// 与交易服务器的通讯接口。阻塞调用，可由多个线程同时使用；收不到回应时返回 null。
    /// </summary>
    public interface ICommunicate
    {
        ResponseVO GetRepsonseVOByRequestVO(RequestVO requestVO);

        BinaryResponseVO GetBinaryResponseVOByRequestVO(BinaryRequestVO requestVO);
    }
}
