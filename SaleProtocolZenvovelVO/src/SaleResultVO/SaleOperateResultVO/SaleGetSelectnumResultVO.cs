/*
 * Holds the selected number as the text N and returns it unparsed; ToString appends an N element
 * after the RETCODE and MESSAGE text.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 已选号码查询结果
    /// </summary>
    public class SaleGetSelectnumResultVO : RetResultVO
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
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<N>" + this.N + "</N>");
            return sb.ToString();
        }
    }
}
