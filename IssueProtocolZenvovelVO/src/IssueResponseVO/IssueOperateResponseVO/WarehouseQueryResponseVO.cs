namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

    public class WarehouseQueryResponseVO : ResponseVO
    {
        private WarehouseQueryResultVO RESULT;
        private WarehouseQueryResultListVO RESULTLIST;

        public WarehouseQueryResultVO Result
        {
            get { return RESULT; }
        }

        public WarehouseQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.warehouse_query.ToString();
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
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < this.RESULTLIST.ResultCollection.Count; i++)
                    {
                        str.Append(this.RESULTLIST.ResultCollection[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.ResultCollection为null");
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
