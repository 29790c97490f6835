using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService.Handle;

namespace ReactService
{
    /// <summary>
    /// 判断账户状态是否允许交易 (before the order dialogs open).
    /// </summary>
    public class IdentityStatus
    {
        /// <summary>
        /// 账户状态:正常
        /// </summary>
        private const string NORMAL = "N";

        /// <summary>
        /// 账户状态是否允许交易: the account info must have been queried and its status (US) be
        /// N (正常); U, F and D refuse with a message.
        /// </summary>
        /// <param name="msg">不允许时的提示</param>
        /// <returns>是否允许</returns>
        public bool IdentityStatusToEnableMenu(out string msg)
        {
            FirmInfoQueryResultVO firmInfo = FirmInfoCollectionHandle.GetFirmInfoCollection();
            if (firmInfo == null)
            {
                msg = "尚未取得账户信息，请稍后再试";
                return false;
            }
            if (firmInfo.AccountStatus != NORMAL)
            {
                msg = string.Format("账户状态异常({0})，不能交易", firmInfo.AccountStatus);
                return false;
            }
            msg = string.Empty;
            return true;
        }
    }
}
