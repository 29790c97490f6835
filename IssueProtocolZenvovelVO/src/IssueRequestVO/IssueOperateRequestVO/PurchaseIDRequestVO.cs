/*
 * Abstract base that adds one element, the subscription number in PI, after the UserRequestVO
 * text; subclasses such as ReissueDeletepurchaseRequestVO supply the protocol name and reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:带申购单号的请求
    /// </summary>
    public abstract class PurchaseIDRequestVO : UserRequestVO
    {
        private string PI;            //申购编号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            // An unset PurchaseID gives <PI></PI>.
            buffer.Append("<PI>" + this.PI + "</PI>");
            return buffer.ToString();
        }

        /// <summary>
        /// 申购编号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
            set { this.PI = value; }
        }
    }
}
