/*
 * Query for the maximum ratio assignment quantity that adds an assign ID and a session ID to
 * UserRequestVO, sent as ratioassign_maxqty_query and answered by
 * SaleRatioAssignMaxQtyQueryResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 比例配售最大数量查询请求
    /// </summary>
    public class SaleRatioAssignMaxQtyQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// The AI tag is also used by SaleTrustapplyRevokeRequestVO, where it carries an apply ID
        /// instead.
        /// </summary>
        private string AI; //配售号
        private string SI; //会话号

        /// <summary>
        /// 配售号
        /// </summary>
        public string AssignID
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
            return new SaleRatioAssignMaxQtyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_maxqty_query.ToString();
        }

        public override string ToString()
        {
            // Inherited elements come first, then AI and SI; AssignID "A1" with SessionID "s1"
            // appends "<AI>A1</AI><SI>s1</SI>", and null values leave empty pairs such as
            // "<AI></AI>".
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
