/*
 * Carries the delivery_withdraw reply as a single DeliveryWithDrawResultVO, readable through
 * Result and rendered as text by ToString.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class DeliveryWithDrawResponseVO : ResponseVO
    {
        private DeliveryWithDrawResultVO RESULT;

        public DeliveryWithDrawResultVO Result {
            get { return RESULT; }
        }

        protected override void SetProtocolName() {
            this.protocolName = EProtocolName.delivery_withdraw.ToString();
        }

        public override string ToString() {
            StringBuilder str = new StringBuilder();

            str.Append("##########" + protocolName + "##########\r\n");

            // A null RESULT is replaced by a marker string rather than dereferenced. Unlike the
            // replies that carry lists, no CRLF follows the result here.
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
