/*
 * Seven common protocol names. Enum.ToString returns a member's name, so renaming a member changes
 * that text.
 */
namespace SYSCommon.VO.ProtocolVO
{
    /// <summary>
    /// 公共协议名称：成员名即报文中的协议名
    /// </summary>
    public enum EProtocolName
    {
        getnum,
        logon,
        check_userinfo,
        logoff,
        change_user_password,
        change_funds_password,
        get_frontend_ip
    }
}
