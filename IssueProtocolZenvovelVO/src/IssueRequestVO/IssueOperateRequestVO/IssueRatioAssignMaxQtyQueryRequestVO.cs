/*
 * Asks for the largest quantity in the ratio placement given by AI, sent after the UserRequestVO
 * fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:最大比例配售数量查询请求
    /// </summary>
    public class IssueRatioAssignMaxQtyQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// Sent as the AI element by HttpCommunicate; a null value still produces an empty element.
        /// </summary>
        private string AI;            //配售编号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<AI>" + this.AI + "</AI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueRatioAssignMaxQtyQueryResponseVO();
        }

        /// <summary>
        /// Runs from the RequestVO constructor, so AI has not been set yet at that point.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_maxqty_query.ToString();
        }

        /// <summary>
        /// 配售编号
        /// </summary>
        public string AssignID
        {
            get { return this.AI; }
            set { this.AI = value; }
        }
    }
}
