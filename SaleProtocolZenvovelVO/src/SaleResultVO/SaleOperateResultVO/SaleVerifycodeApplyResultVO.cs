/*
 * Holds the verification code as the text V and returns it unchanged, so any leading zeros
 * survive; ToString appends a V element after the RETCODE and MESSAGE text.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 验证码申请结果
    /// </summary>
    public class SaleVerifycodeApplyResultVO : RetResultVO
    {
        private string V; //验证码

        /// <summary>
        /// 验证码
        /// </summary>
        public string VerifyCode
        {
            get { return this.V; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<V>" + this.V + "</V>");
            return sb.ToString();
        }
    }
}
