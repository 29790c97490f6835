/*
 * Carries the reply tagged delivery_query: one DeliveryApplyQueryResultVO and one
 * DeliveryApplyQueryResultListVO. Both are exposed through read-only getters, and this class never
 * assigns them. ToString turns both into a text dump, guarding each level of the list against
 * null.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class DeliveryApplyQueryResponseVO:ResponseVO
    {
        private DeliveryApplyQueryResultVO RESULT;
        private DeliveryApplyQueryResultListVO RESULTLIST;
        public DeliveryApplyQueryResultVO Result
        {
            get { return RESULT; }
        }
        public DeliveryApplyQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_query.ToString();
        }

        public override string ToString() {

            StringBuilder str = new StringBuilder();

            str.Append("##########" + protocolName + "##########\r\n");

            if (this.RESULT != null)
            {
                str.Append(this.RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }

            str.Append("\r\n");

            // Rows come from DeliveryApplyInfoList, and each is followed by CRLF, so three rows
            // give three lines after the break above. A null RESULTLIST and a null inner list each
            // write their own marker, while an empty list writes nothing at all.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.DeliveryApplyInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.DeliveryApplyInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.DeliveryApplyInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.DeliveryApplyInfoList为null");
                }
            }
            else
            {
                str.Append("RESULTLIST为null");
            }

            return str.ToString();
        }
    }
}
