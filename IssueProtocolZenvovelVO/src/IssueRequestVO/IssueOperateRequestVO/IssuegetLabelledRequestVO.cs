/*
 * Builds the available-number query: ToString appends the delivery application number, warehouse
 * code and a start and end number after the UserRequestVO part, and GetResponseVO returns
 * IssueGetLabelledResponseVO. All four values stay as strings.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:可选号码查询请求
    /// </summary>
    public class IssuegetLabelledRequestVO : UserRequestVO
    {
        private string DAI;           //交收申请号
        private string WI;            //仓库代码
        private string SN;            //起始号
        private string EN;            //结束号

        public override string ToString()
        {
            // Order is banner, U, SI, DAI, WI, SN, EN; unset fields appear as empty elements.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<DAI>" + this.DAI + "</DAI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            buffer.Append("<SN>" + this.SN + "</SN>");
            buffer.Append("<EN>" + this.EN + "</EN>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            // Returns a new reply object on each call.
            return new IssueGetLabelledResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.get_labelled.ToString();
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
            // StartNO and EndNO are independent strings; with "1001" and "1050" the text carries
            // <SN>1001</SN><EN>1050</EN>, and nothing here checks that the start is not above the
            // end.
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
