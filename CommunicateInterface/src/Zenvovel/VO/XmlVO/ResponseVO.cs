/*
 * Base for XML replies: a subclass sets its protocol name when constructed, and the transport
 * fills its other fields.
 */
namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// XML 回应的基类：私有字段按元素名由通讯层填写。
    /// </summary>
    public abstract class ResponseVO
    {
        protected string protocolName;

        protected ResponseVO()
        {
            SetProtocolName();
        }

        protected abstract void SetProtocolName();
    }
}
