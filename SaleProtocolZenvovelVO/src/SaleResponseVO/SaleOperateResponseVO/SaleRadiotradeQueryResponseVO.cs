using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 比例配售成交查询响应
    /// </summary>
    public class SaleRadiotradeQueryResponseVO : ResponseVO
    {
        private SaleRadiotradeQueryResultVO RESULT;

        private SaleRadiotradeQueryResultListVO RESULTLIST;

        public SaleRadiotradeQueryResultVO Result
        {
            get { return this.RESULT; }
        }

        public SaleRadiotradeQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.radiotrade_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                sb.Append(this.RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            sb.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                for (int i = 0; i < this.RESULTLIST.ResultCollection.Count; i++)
                {
                    sb.Append(this.RESULTLIST.ResultCollection[i].ToString() + "\r\n");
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
