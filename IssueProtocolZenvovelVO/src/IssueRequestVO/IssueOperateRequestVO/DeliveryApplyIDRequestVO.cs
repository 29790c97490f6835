namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;

    /// <summary>
    /// 类:带交收申请号的请求
    /// </summary>
    public abstract class DeliveryApplyIDRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string DAI;           //交收申请号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<DAI>" + this.DAI + "</DAI>");
            return buffer.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        /// <summary>
        /// 交收申请号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
        }
    }
}
