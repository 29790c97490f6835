/*
 * Base for binary replies: Read fixes the header order, return code first and then message, before
 * handing the stream to the subclass.
 */
using UtilCommon.IO;

namespace CommunicateInterface.Zenvovel.VO.BinaryVO
{
    /// <summary>
    /// 二进制回应的基类：先读返回码（long）和说明（UTF），再由子类读其余字段。
    /// </summary>
    public abstract class BinaryResponseVO
    {
        private long retCode;

        private string retMessage;

        public long RetCode
        {
            get { return retCode; }
        }

        public string RetMessage
        {
            get { return retMessage; }
        }

        /// <summary>
        /// The transport calls this once, on the fresh object from GetBinaryResponseVO; until then
        /// RetCode is 0 and RetMessage is null.
        /// </summary>
        internal void Read(InputStreamConvert inputReader)
        {
            retCode = inputReader.ReadJavaLong();
            retMessage = inputReader.ReadJavaUTF();
            SetFieldValue(inputReader);
        }

        protected abstract void SetFieldValue(InputStreamConvert inputReader);
    }
}
