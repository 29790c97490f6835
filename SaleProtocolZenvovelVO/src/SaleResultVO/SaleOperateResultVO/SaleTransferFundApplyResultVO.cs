using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 过户资金查询结果
    /// </summary>
    public class SaleTransferFundApplyResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string TF; //过户资金

        /// <summary>
        /// 过户资金
        /// </summary>
        public double TransferFund
        {
            get { return ConvertType.StrToDouble(this.TF); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<TF>" + this.TF + "</TF>");
            return sb.ToString();
        }
    }
}
