/*
 * Carries the spot_delivery_apply reply as a single SpotDeliveryApplyResultVO behind a read-only
 * getter, and renders it as text in ToString.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class SpotDeliveryApplyResponseVO : ResponseVO
    {
        private SpotDeliveryApplyResultVO RESULT;

        public SpotDeliveryApplyResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.spot_delivery_apply.ToString();
        }

        public override string ToString()
        {
           StringBuilder str=new StringBuilder();

            str.Append("##########" + this.protocolName + "##########\r\n");

            // The null check lets ToString run on a reply whose RESULT was never filled; in that
            // case it writes a marker after the header instead.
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
