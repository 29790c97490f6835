using System.Runtime.InteropServices;
using global::UtilSendMessage.Enum;

namespace UtilSendMessage.SendMessage
{
    /// <summary>
    /// A message between windows. It travels marshalled behind the message's LParam, so the
    /// receiver reads it with Message.GetLParam(typeof(MessageInfoVO)).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class MessageInfoVO
    {
        private EFormName sendFormName;
        private EFormName formName;
        private int messageType;
        private EMessageFormat messageFormat;
        private string messageContent;

        /// <summary>
        /// 发送消息的窗体
        /// </summary>
        public EFormName SendFormName
        {
            get { return sendFormName; }
            set { sendFormName = value; }
        }

        /// <summary>
        /// 接收消息的窗体
        /// </summary>
        public EFormName FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        /// <summary>
        /// 消息号 (the window message number)
        /// </summary>
        public int MessageType
        {
            get { return messageType; }
            set { messageType = value; }
        }

        /// <summary>
        /// 消息内容格式
        /// </summary>
        public EMessageFormat MessageFormat
        {
            get { return messageFormat; }
            set { messageFormat = value; }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent
        {
            get { return messageContent; }
            set { messageContent = value; }
        }

        public override string ToString()
        {
            return string.Format("SendFormName:{0}\r\nFormName:{1}\r\nMessageType:{2}\r\nMessageFormat:{3}\r\nMessageContent:{4}\r\n",
                sendFormName, formName, messageType, messageFormat, messageContent);
        }
    }
}
