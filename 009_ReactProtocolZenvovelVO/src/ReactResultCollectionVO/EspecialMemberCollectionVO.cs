/*
 * Wraps one special trading member identifier string. EspecialMemberID exposes it unchanged, and
 * ToString prints it inside an EMID tag.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class EspecialMemberCollectionVO
    {
        private string EMID;//特殊交易商

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<EMID>" + EMID + "</EMID>");
            return sb.ToString();
        }

        public string EspecialMemberID
        {
            get
            {
                return EMID;
            }
        }
    }
}
