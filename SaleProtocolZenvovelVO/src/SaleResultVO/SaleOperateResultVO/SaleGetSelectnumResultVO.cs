using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 已选号码查询结果
    /// </summary>
    public class SaleGetSelectnumResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string N; //已选号码

        /// <summary>
        /// 已选号码
        /// </summary>
        public string SelectNo
        {
            get { return this.N; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<N>" + this.N + "</N>");
            return sb.ToString();
        }
    }
}
