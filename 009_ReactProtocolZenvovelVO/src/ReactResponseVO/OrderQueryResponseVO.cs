/*
 * Carries the reply tagged my_order_query: an OrderQueryResultVO and an OrderQueryResultListVO
 * whose OrderList holds the order rows, both behind read-only getters. ToString renders the
 * header, the result, a break and then the rows.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class OrderQueryResponseVO : ResponseVO
    {
        private OrderQueryResultVO RESULT;
        private OrderQueryResultListVO RESULTLIST;

        public OrderQueryResultVO Result
        {
            get { return RESULT; }
        }

        public OrderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.my_order_query.ToString();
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

            // OrderList entries are appended by index with a CRLF after each, so five orders give
            // five lines. A null RESULTLIST or a null OrderList is shown by its own marker, while
            // an empty OrderList adds nothing.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.OrderList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.OrderList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.OrderList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.OrderList为null");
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
