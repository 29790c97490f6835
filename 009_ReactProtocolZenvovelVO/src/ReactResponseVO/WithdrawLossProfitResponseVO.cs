/*
 * Carries the withdraw_loss_profit reply as one WithdrawLossProfitResultVO behind a read-only
 * Result getter, and dumps it as text in ToString.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class WithdrawLossProfitResponseVO :ResponseVO
    {
        private WithdrawLossProfitResultVO RESULT;

        public WithdrawLossProfitResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName() {
            this.protocolName = EProtocolName.withdraw_loss_profit.ToString();
        }

        public override string ToString() {

            StringBuilder str = new StringBuilder();

            str.Append("##########" + protocolName + "##########\r\n");

            // The result text comes from WithdrawLossProfitResultVO.ToString; when RESULT is null,
            // a marker string takes its place.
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
