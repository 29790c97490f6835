/*
 * Carries the spot_pendingorder_query reply: a SpotPendingOrderQueryResultVO and a
 * SpotPendingOrderInfoResultListVO, both exposed read-only. ToString turns both into a text dump.
 * The dump starts with the protocolName header and keeps a CRLF between the result and the rows.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class SpotPendingOrderQueryResponseVO:ResponseVO
    {
        private SpotPendingOrderQueryResultVO RESULT;
        private SpotPendingOrderInfoResultListVO RESULTLIST;

        public SpotPendingOrderQueryResultVO Result
        {
            get { return RESULT; }
        }

        public SpotPendingOrderInfoResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.spot_pendingorder_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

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

            // Rows come from SpotPendingOrderInfoList, each written by its own ToString with a
            // trailing CRLF, so two pending orders give two lines. A null RESULTLIST and a null
            // inner list each get a distinct marker, and an empty list leaves the row section
            // empty.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.SpotPendingOrderInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.SpotPendingOrderInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.SpotPendingOrderInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.SpotPendingOrderInfoList为null");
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
