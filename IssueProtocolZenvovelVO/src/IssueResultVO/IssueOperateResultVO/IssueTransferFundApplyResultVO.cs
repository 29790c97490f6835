namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// IssueTransferFundApplyResponseVO的RESULT段
    /// </summary>
    public class IssueTransferFundApplyResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string AMT;           //所需资金

        /// <summary>
        /// 所需资金
        /// </summary>
        public double Amount
        {
            get { return ConvertType.StrToDouble(this.AMT); }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<AMT>" + this.AMT + "</AMT>");
            return sb.ToString();
        }
    }
}
