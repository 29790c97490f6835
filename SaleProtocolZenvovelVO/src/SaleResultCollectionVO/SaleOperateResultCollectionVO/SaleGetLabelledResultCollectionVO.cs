/*
 * Holds a single selectable number string and echoes it in an N tag.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 取可选号码记录
    /// </summary>
    public class SaleGetLabelledResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns this field; it only reads it.
        /// </summary>
        private string N; //号码

        /// <summary>
        /// 号码
        /// </summary>
        public string SelectNo
        {
            get { return this.N; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // N "8" gives "<N>8</N>", and null gives "<N></N>".
            sb.Append("<N>" + this.N + "</N>");
            return sb.ToString();
        }
    }
}
