namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;

    /// <summary>
    /// IssueGetSelectnumResponseVO的RESULT段
    /// </summary>
    public class IssueGetSelectnumResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string N;             //已选号码

        /// <summary>
        /// 已选号码
        /// </summary>
        public string SelectNo
        {
            get { return this.N; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<N>" + this.N + "</N>");
            return sb.ToString();
        }
    }
}
