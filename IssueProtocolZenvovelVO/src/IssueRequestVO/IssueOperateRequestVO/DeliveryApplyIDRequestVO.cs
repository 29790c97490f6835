/*
 * Adds a delivery application number, for protocols that act on one existing application.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:带交收申请号的请求
    /// </summary>
    public abstract class DeliveryApplyIDRequestVO : UserRequestVO
    {
        /// <summary>
        /// Sent as the DAI element by HttpCommunicate; ToString below only mirrors it for display.
        /// </summary>
        private string DAI;           //交收申请号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<DAI>" + this.DAI + "</DAI>");
            return buffer.ToString();
        }

        /// <summary>
        /// 交收申请号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
        }
    }
}
