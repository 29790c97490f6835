/*
 * Trust application revocation request adding an apply ID and a session ID to UserRequestVO, sent
 * as trustapply_revoke and answered by SaleTrustapplyRevokeResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 托管申请撤销请求
    /// </summary>
    public class SaleTrustapplyRevokeRequestVO : UserRequestVO
    {
        /// <summary>
        /// The AI tag holds an apply ID here, whereas the ratio assignment requests use AI for an
        /// assign ID.
        /// </summary>
        private string AI; //托管申请号
        private string SI; //会话号

        /// <summary>
        /// 托管申请号
        /// </summary>
        public string ApplyID
        {
            get { return this.AI; }
            set { this.AI = value; }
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
            return new SaleTrustapplyRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustapply_revoke.ToString();
        }

        public override string ToString()
        {
            // ApplyID "T1" and SessionID "s1" append "<AI>T1</AI><SI>s1</SI>" after the inherited
            // elements; a null value gives an empty pair.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
