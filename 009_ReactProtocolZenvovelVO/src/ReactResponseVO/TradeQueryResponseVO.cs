/*
 * Carries the trade_query reply: a TradeQueryResultVO plus a TradeQueryResultListVO whose
 * TradeInfoList holds the trade rows, both readable only through getters. ToString renders the
 * header, the result, a break and then each row.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class TradeQueryResponseVO : ResponseVO
    {
        private TradeQueryResultVO RESULT;
        private TradeQueryResultListVO RESULTLIST;

        public TradeQueryResultVO Result
        {
            get { return RESULT; }
        }

        public TradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trade_query.ToString();
        }

        public override string ToString()
        {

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

            // Trade rows are appended in list order with a CRLF after each, so four trades give
            // four lines. Separate markers show whether RESULTLIST or its TradeInfoList was null,
            // while an empty list writes nothing after the break.
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.TradeInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.TradeInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.TradeInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.TradeInfoList为null");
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
