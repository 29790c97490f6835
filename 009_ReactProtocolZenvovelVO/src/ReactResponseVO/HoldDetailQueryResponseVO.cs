/*
 * Carries the holddetail_query reply, combining a HoldDetailResultVO with a
 * HoldDetailInfoResultListVO whose HoldingDetailInfoList supplies the rows. Both are readable only
 * through getters. ToString lays them out as header, result, break and rows.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class HoldDetailQueryResponseVO : ResponseVO
    {
        private HoldDetailResultVO RESULT;
        private HoldDetailInfoResultListVO RESULTLIST;

        public HoldDetailResultVO Result
        {
            get { return RESULT; }
        }

        public HoldDetailInfoResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.holddetail_query.ToString();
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

            // Each HoldingDetailInfoList entry adds its own ToString plus CRLF, in list order, so
            // one entry ends the dump with exactly one row line. Separate markers tell a null
            // container apart from a null inner list, and an empty list writes nothing after the
            // break.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.HoldingDetailInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.HoldingDetailInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.HoldingDetailInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.HoldingDetailInfoList为null");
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
