/*
 * Ratio assignment confirmation request adding assign ID, assign quantity and session ID to
 * UserRequestVO; it is sent as ratioassign_sure, answered by SaleRatioassignSureResponseVO, and
 * serialises its fields as AI, AQ and SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 比例配售确认请求
    /// </summary>
    public class SaleRatioassignSureRequestVO : UserRequestVO
    {
        private string AI; //配售号
        private string AQ; //配售数量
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
        /// 配售数量
        /// </summary>
        public string AssignQty
        {
            // AssignQty is plain text, passed through to the AQ element with no parsing or range
            // check.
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

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_sure.ToString();
        }

        public override string ToString()
        {
            // AssignID "A1", AssignQty "5" and SessionID "s1" append
            // "<AI>A1</AI><AQ>5</AQ><SI>s1</SI>" after the base output.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
