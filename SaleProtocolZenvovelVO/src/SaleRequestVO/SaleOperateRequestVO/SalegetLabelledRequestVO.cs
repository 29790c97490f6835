/*
 * Holds the parameters for fetching selectable numbers (delivery apply ID, warehouse code, start
 * and end number, session number) and renders them as XML-style elements. Each property reads and
 * writes its own private string with no conversion. ToString adds the five elements after the base
 * request text. SetProtocolName supplies the name get_labelled, and GetResponseVO returns a new
 * SaleGetLabelledResponseVO to receive the reply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 取可选号码请求
    /// </summary>
    public class SalegetLabelledRequestVO : UserRequestVO
    {
        /// <summary>
        /// These fields hold exactly the text that was set. An unset field stays null, and string
        /// concatenation turns it into an empty element such as &lt;SN&gt;&lt;/SN&gt;.
        /// </summary>
        private string DAI; //交收申请号
        private string WI; //仓库代码
        private string SN; //起始号码
        private string EN; //结束号码
        private string SI; //会话号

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
        /// 起始号码
        /// </summary>
        public string StartNO
        {
            get { return this.SN; }
            set { this.SN = value; }
        }

        /// <summary>
        /// 结束号码
        /// </summary>
        public string EndNO
        {
            get { return this.EN; }
            set { this.EN = value; }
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
            return new SaleGetLabelledResponseVO();
        }

        protected override void SetProtocolName()
        {
            // An enum's ToString yields the member name, so protocolName becomes the text
            // get_labelled.
            protocolName = EProtocolName.get_labelled.ToString();
        }

        public override string ToString()
        {
            // The base text comes first. DAI, WI, SN, EN and SI follow in this fixed order.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<DAI>" + this.DAI + "</DAI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<SN>" + this.SN + "</SN>");
            sb.Append("<EN>" + this.EN + "</EN>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
