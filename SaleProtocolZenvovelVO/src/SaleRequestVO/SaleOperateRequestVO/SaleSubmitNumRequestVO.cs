/*
 * Number selection submit request adding a delivery application ID, a selected number and a
 * session ID to UserRequestVO; it goes out as submit_num, returns a SaleSubmitNumResponseVO, and
 * writes its fields as DAI, N and SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 提交选号请求
    /// </summary>
    public class SaleSubmitNumRequestVO : UserRequestVO
    {
        private string DAI; //交收申请号
        private string N; //选中号码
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
        /// 选中号码
        /// </summary>
        public string SelectNo
        {
            get { return this.N; }
            set { this.N = value; }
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
            return new SaleSubmitNumResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.submit_num.ToString();
        }

        public override string ToString()
        {
            // Order after the inherited text is DAI, N, SI; DeliveryApplyID "D1", SelectNo "8" and
            // SessionID "s1" append "<DAI>D1</DAI><N>8</N><SI>s1</SI>", and a null SelectNo gives
            // "<N></N>".
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<DAI>" + this.DAI + "</DAI>");
            sb.Append("<N>" + this.N + "</N>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
