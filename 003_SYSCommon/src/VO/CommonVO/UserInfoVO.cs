/*
 * Record for one user, as stored in CommonMemoryData's user table. It holds the market title, user
 * type, ID, password, agency number, agency phone password, identity type, agency flag, register
 * word and the details returned at logon. Every string starts empty, and UserLogoedInfo starts as
 * a fresh UserLogonedInfoVO, so nested logon fields can be read without a null check unless a
 * caller assigns null.
 */
using SYSCommon.Enum;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class UserInfoVO
    {
        private string marketTitle = string.Empty;

        public string MarketTitle
        {
            get { return marketTitle; }
            set { marketTitle = value; }
        }
        private string userType = string.Empty;

        public string UserType
        {
            get { return userType; }
            set { userType = value; }
        }
        private string userID = string.Empty;

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        private string password = string.Empty;

        /// <summary>
        /// Stored exactly as given. Nothing here encrypts it, unlike the Password setter on
        /// LogonRequestVO.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        private string agencyNo = string.Empty;

        public string AgencyNo
        {
            get { return agencyNo; }
            set { agencyNo = value; }
        }
        private string agencyPhonePassword = string.Empty;

        public string AgencyPhonePassword
        {
            get { return agencyPhonePassword; }
            set { agencyPhonePassword = value; }
        }
        private string identityType = string.Empty;

        public string IdentityType
        {
            get { return identityType; }
            set { identityType = value; }
        }

        bool isAgency = false;

        public bool IsAgency
        {
            get { return isAgency; }
            set { isAgency = value; }
        }

        private string registerWord = string.Empty;

        public string RegisterWord
        {
            get { return registerWord; }
            set { registerWord = value; }
        }

        /// <summary>
        /// Created along with the record, so callers can set session fields directly on it instead
        /// of building a new object first.
        /// </summary>
        private UserLogonedInfoVO userLogoedInfo = new UserLogonedInfoVO();

        public UserLogonedInfoVO UserLogoedInfo
        {
            get { return userLogoedInfo; }
            set { userLogoedInfo = value; }
        }
    }
}
