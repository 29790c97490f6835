/*
 * Carries the reply tagged delivery_bill_query. It pairs a DeliveryBillQueryResultVO summary with
 * a DeliveryBillQueryResultListVO of bill rows, and both are readable only through their getters.
 * ToString dumps the summary first and then the rows, checking each for null.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class DeliveryBillQueryResponseVO : ResponseVO
    {
        private DeliveryBillQueryResultVO RESULT;
        private DeliveryBillQueryResultListVO RESULTLIST;

        public DeliveryBillQueryResultVO Result
        {
            get { return RESULT; }
        }

        public DeliveryBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_bill_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            // The header uses this.protocolName, so it shows whatever value that field holds when
            // ToString runs.
            str.Append("##########" + this.protocolName + "##########\r\n");

            if (this.RESULT != null)
            {
                str.Append(this.RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }

            str.Append("\r\n");

            // Each DeliveryBillInfoList row is appended with its own CRLF. An empty list yields no
            // rows and no marker, so its dump looks the same as a reply with nothing to list.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.DeliveryBillInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.DeliveryBillInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.DeliveryBillInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.DeliveryBillInfoList为null");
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
