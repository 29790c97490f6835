using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收申请请求
    /// </summary>
    public class SaleDeliveryApplyRequestVO : RequestVO
    {
        private string U; //用户ID
        private string COI; //商品代码
        private string WI; //仓库代码
        private string DQ; //交收数量
        private string DD; //交收日期
        private string V; //验证码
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
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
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
        /// 交收数量
        /// </summary>
        public string DeliveryQty
        {
            get { return this.DQ; }
            set { this.DQ = value; }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        public string DeliveryDate
        {
            get { return this.DD; }
            set { this.DD = value; }
        }

        /// <summary>
        /// 验证码
        /// </summary>
        public string VerifyCode
        {
            get { return this.V; }
            set { this.V = value; }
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
            return new SaleDeliveryApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_apply.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<DQ>" + this.DQ + "</DQ>");
            sb.Append("<DD>" + this.DD + "</DD>");
            sb.Append("<V>" + this.V + "</V>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
