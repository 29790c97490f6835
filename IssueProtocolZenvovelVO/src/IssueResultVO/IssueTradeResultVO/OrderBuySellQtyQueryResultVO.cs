namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// OrderBuySellQtyQueryResponseVO的RESULT段
    /// </summary>
    public class OrderBuySellQtyQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string Q;             //可委托数量

        /// <summary>
        /// 可委托数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
