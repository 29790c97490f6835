/*
 * Holds a customer order query response, made of one result and a list of order records, and
 * renders both as text for logging. SetProtocolName sets the protocol name used in the ToString
 * header. Read-only properties expose the two results. ToString writes the single result, then one
 * line per list entry, with a null marker in place of any part that is absent.
 */
using System;
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class CustomerOrderQueryResponseVO : ResponseVO
    {
        protected override void SetProtocolName()
        {
            // The override sets protocolName from EProtocolName.customer_order_query; ToString
            // reads it for its header line.
            this.protocolName = EProtocolName.customer_order_query.ToString();
        }

        /// <summary>
        /// 客户委托 1028
        /// </summary>
        private CustomerOrderQueryResultVO RESULT;

        private CustomerOrderQueryResultListVO RESULTLIST;

        public CustomerOrderQueryResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        public CustomerOrderQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                // The Object cast still dispatches to the result type's ToString override, if it
                // has one.
                sb.Append(((Object)RESULT).ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            sb.Append("\r\n");

            // The list section is independent of the single result above; each shows its own null
            // marker when missing.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CustomerOrderQueryList != null)
                {
                    for (int i = 0; i < RESULTLIST.CustomerOrderQueryList.Count; i++)
                    {
                        sb.Append(RESULTLIST.CustomerOrderQueryList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("RESULTLIST.CustomerOrderQueryList为null");
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }
    }
}
