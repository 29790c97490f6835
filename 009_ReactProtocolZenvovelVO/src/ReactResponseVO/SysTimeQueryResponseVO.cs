/*
 * Decodes the binary system-time reply. SetFieldValue reads the payload from the input stream into
 * a new SysTimeResponseResultVO. ToString prints that result together with RetCode and RetMessage
 * inherited from the base class.
 */
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;
using UtilCommon.IO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class SysTimeQueryResponseVO : BinaryResponseVO
    {
        private SysTimeResponseResultVO RESULT;

        public SysTimeResponseResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetFieldValue(InputStreamConvert inputReader)
        {
            // Each call builds a fresh result, replacing any earlier one. Reads follow the stream
            // order: three Java UTF strings for current time, current date and trade day, then one
            // Java long. Reordering these reads would put values into the wrong fields.
            this.RESULT = new SysTimeResponseResultVO();
            this.RESULT.CurrentTime = inputReader.ReadJavaUTF();
            this.RESULT.CurrentDate = inputReader.ReadJavaUTF();
            this.RESULT.TradeDay = inputReader.ReadJavaUTF();
            this.RESULT.Number = inputReader.ReadJavaLong();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.Append("##########" + EBinaryName.sys_time_query.ToString() + "##########\r\n");
            // RetCode and RetMessage are printed before the result, so they still appear when
            // RESULT is null, for example when SetFieldValue has not run.
            str.Append("<RetCode>" + this.RetCode + "</RetCode>");
            str.Append("<RetMessage>" + this.RetMessage + "</RetMessage>");
            str.Append("\r\n");
            if (this.RESULT != null)
            {
                str.Append(this.RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }
            
            return str.ToString();
        }
    }
}
