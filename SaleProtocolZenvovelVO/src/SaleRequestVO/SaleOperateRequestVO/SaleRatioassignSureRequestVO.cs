using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 比例配售确认请求
    /// </summary>
    public class SaleRatioassignSureRequestVO : RequestVO
    {
        private string U; //用户ID
        private string AI; //配售号
        private string AQ; //配售数量
        private string SI; //会话号

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 配售号
        /// </summary>
        public string AssignID
        {
            get { return this.AI; }
            set { this.AI = value; }
        }

        /// <summary>
        /// 配售数量
        /// </summary>
        public string AssignQty
        {
            get { return this.AQ; }
            set { this.AQ = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SaleRatioassignSureResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_sure.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
