/*
 * Base for XML requests: a subclass names its protocol and the response type it expects.
 */
namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// XML 请求的基类：协议名取自子类的 SetProtocolName，报文体取自子类的私有字段（字段名即标签名）。
    /// </summary>
    public abstract class RequestVO
    {
        protected string protocolName;

        /// <summary>
        /// The virtual call runs the subclass override before the subclass's constructor body, so
        /// SetProtocolName must not depend on subclass state.
        /// </summary>
        protected RequestVO()
        {
            SetProtocolName();
        }

        internal string ProtocolName
        {
            get { return protocolName; }
        }

        protected abstract void SetProtocolName();

        public abstract ResponseVO GetResponseVO();

        /// <summary>
        /// 是否安全通讯地址
        /// </summary>
        public abstract bool IsSafeCommunicateUrl();
    }
}
