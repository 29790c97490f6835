namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:可选号码查询请求
    /// </summary>
    public class IssuegetLabelledRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string DAI;           //交收申请号
        private string WI;            //仓库代码
        private string SN;            //起始号
        private string EN;            //结束号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<DAI>" + this.DAI + "</DAI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            buffer.Append("<SN>" + this.SN + "</SN>");
            buffer.Append("<EN>" + this.EN + "</EN>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueGetLabelledResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.get_labelled.ToString();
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

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
            set { this.WI = value; }
        }

        /// <summary>
        /// 起始号
        /// </summary>
        public string StartNO
        {
            get { return this.SN; }
            set { this.SN = value; }
        }

        /// <summary>
        /// 结束号
        /// </summary>
        public string EndNO
        {
            get { return this.EN; }
            set { this.EN = value; }
        }
    }
}
