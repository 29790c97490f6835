/*
 * Carries the hold_query reply: a HoldQueryResultVO and a HoldInfoResultListVO of holding rows,
 * both exposed read-only. ToString is the only method that does work, producing a text dump that
 * tolerates either part being null.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class HoldQueryResponseVO : ResponseVO
    {
        private HoldQueryResultVO RESULT;
        private HoldInfoResultListVO RESULTLIST;

        public HoldQueryResultVO Result
        {
            get { return RESULT; }
        }

        public HoldInfoResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.hold_query.ToString();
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

            // Rows are read from HoldingInfoList, not from HoldingDetailInfoList as in
            // HoldDetailQueryResponseVO, and each is written with a trailing CRLF. A null
            // container and a null list produce distinct markers, and an empty list leaves the row
            // section blank.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.HoldingInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.HoldingInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.HoldingInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.HoldingInfoList为null");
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
