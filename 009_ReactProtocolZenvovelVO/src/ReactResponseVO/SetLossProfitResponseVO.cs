/*
 * Carries the set_loss_profit reply as one SetLossProfitResultVO, readable through Result.
 * ToString writes the protocolName header and then the result.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class SetLossProfitResponseVO :ResponseVO
    {
        private SetLossProfitResultVO RESULT;

        public SetLossProfitResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName() {
            this.protocolName = EProtocolName.set_loss_profit.ToString();
        }

        public override string ToString() {
            StringBuilder str = new StringBuilder();

            str.Append("##########" + protocolName + "##########\r\n");

            // The result text comes from SetLossProfitResultVO.ToString; a null RESULT is replaced
            // by a marker string.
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
