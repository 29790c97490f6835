/*
 * Carries the reply tagged otherfirm_query: an EspecialMemberQueryResultVO plus an
 * EspecialMemberQueryResultListVO whose EspecialMemberQueryList holds the rows. Both fields are
 * exposed read-only, and ToString prints the result followed by every row.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class EspecialMemberQueryResponseVO : ResponseVO
    {
        private EspecialMemberQueryResultVO RESULT;
        private EspecialMemberQueryResultListVO RESULTLIST;

        public EspecialMemberQueryResultVO Result
        {
            get { return RESULT; }
        }

        public EspecialMemberQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            // The tag set here is otherfirm_query rather than one formed from the class name, and
            // this is the value the ToString header shows.
            this.protocolName = EProtocolName.otherfirm_query.ToString();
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

            // Two levels are checked: RESULTLIST itself, then its EspecialMemberQueryList. Each
            // has a different marker, so the dump shows which level was missing. Two rows produce
            // two lines, each ending in CRLF.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.EspecialMemberQueryList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.EspecialMemberQueryList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.EspecialMemberQueryList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.EspecialMemberQueryList为null");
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
