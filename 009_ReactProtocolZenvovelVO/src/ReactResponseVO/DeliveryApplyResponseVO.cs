/*
 * Holds the single result of a delivery application response and renders it as text under a header
 * made from its protocol name, which SetProtocolName takes from EProtocolName.delivery_apply.
 */
using System;
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class DeliveryApplyResponseVO : ResponseVO
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_apply.ToString();
        }
        /// <summary>
        /// 交收申请 4001
        /// </summary>
        private DeliveryApplyResultVO RESULT;

        public DeliveryApplyResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // With no result the text ends in a null marker; unlike the query responses, there is
            // no list section.
            if (RESULT != null)
            {
                sb.Append(((Object)RESULT).ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            return sb.ToString();
        }
    }
}
