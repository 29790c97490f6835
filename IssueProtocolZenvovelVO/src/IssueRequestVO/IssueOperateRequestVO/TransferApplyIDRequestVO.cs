/*
 * Abstract base shared by the transfer revoke and confirm requests: it appends the transfer
 * application number in TAI after the UserRequestVO text and leaves protocol name and reply type
 * to subclasses.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:带转让申请号的请求
    /// </summary>
    public abstract class TransferApplyIDRequestVO : UserRequestVO
    {
        private string TAI;           //过户申请号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<TAI>" + this.TAI + "</TAI>");
            return buffer.ToString();
        }

        /// <summary>
        /// 过户申请号
        /// </summary>
        public string TransferApplyID
        {
            get { return this.TAI; }
            set { this.TAI = value; }
        }
    }
}
