/*
 * Base for binary requests: a subclass supplies its protocol number, writes its own fields,
 * creates its response and chooses the URL.
 */
using UtilCommon.IO;

namespace CommunicateInterface.Zenvovel.VO.BinaryVO
{
    /// <summary>
    /// 二进制请求的基类：报文为协议号（short）加上子类按顺序写出的字段。
    /// </summary>
    public abstract class BinaryRequestVO
    {
        /// <summary>
        /// The transport reads this before calling Write, so the number always precedes the fields.
        /// </summary>
        internal short ProtocolID
        {
            get { return GetProtocolID(); }
        }

        internal void Write(OutputStreamConvert outer)
        {
            SendRequestVO(outer);
        }

        protected abstract short GetProtocolID();

        protected abstract void SendRequestVO(OutputStreamConvert outer);

        public abstract BinaryResponseVO GetBinaryResponseVO();

        public abstract bool IsSafeCommunicateUrl();
    }
}
