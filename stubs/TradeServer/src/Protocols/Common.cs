// STAND-IN answers for the common protocols of 003_SYSCommon (log on, log off, passwords; see Server.cs).
// Tables, columns named by wire tag:
//   User      U P NAME FIRMID TYPE FP [LT LIP]  (seed.xml; P login password, FP funds password, both in clear text;
//             a changed password is kept as the client sent it, DES cipher text, in P_WIRE / FP_WIRE;
//             LT/LIP = time and address of the last logon)
//   Frontend  IP                                (common.xml: the address get_frontend_ip answers)
//   Num       U NUM                             (the check number getnum gave; logon wants EC = DES(NUM))
// Refusals use the codes of the common block in 003_SYSCommon/Config/ErrorCode.xml.
using System;
using System.Linq;
using System.Xml.Linq;
using Crypt.Util;

namespace TradeServer.Protocols
{
    /// <summary>Stand-in answers for the log-on and password protocols.</summary>
    public static class Common
    {
        private const long PasswordWrong = -998300000001;
        private const long OldPasswordWrong = -998300000002;
        private const long NewPasswordEmpty = -998300000003;
        private const long CheckCodeWrong = -998300000004;

        private static readonly Random random = new Random();

        /// <summary>The password of the column as the client sends it (DES cipher text).</summary>
        private static string WirePassword(Row user, string column)
        {
            return user.ContainsKey(column + "_WIRE") ? user[column + "_WIRE"] : DESCrypt.Encrypt(user[column]);
        }

        private static Row FindUser(Request r)
        {
            return r.State.Users.FirstOrDefault(u => u["U"] == r["U"]);
        }

        [Protocol("getnum", NoSession = true)]
        public static object GetNum(Request r)
        {
            Row num = r.State.Table("Num").FirstOrDefault(n => n["U"] == r["U"]);
            if (num == null)
            {
                num = new Row();
                num["U"] = r["U"];
                r.State.Table("Num").Add(num);
            }
            num["NUM"] = random.Next(1, 1000000).ToString();
            // GetNumResponseResult is not a ResultVO: the reply has no RETCODE.
            return new XElement("RESULT", Reply.Tag("NUM", num["NUM"]));
        }

        [Protocol("logon", NoSession = true)]
        public static object Logon(Request r)
        {
            Row user = FindUser(r);
            if (user == null || r["P"] == "" || WirePassword(user, "P") != r["P"])
            {
                return Reply.Error(PasswordWrong, "用户名或密码错误");
            }
            Row num = r.State.Table("Num").FirstOrDefault(n => n["U"] == r["U"]);
            if (num == null || DESCrypt.Encrypt(num["NUM"]) != r["EC"])
            {
                return Reply.Error(CheckCodeWrong, "校验码错误，请重新登录");
            }
            r.State.Table("Num").Remove(num);
            Session session = r.State.OpenSession(user);
            object reply = Reply.Ok(Reply.Tag("SI", session.Id), Reply.Tag("TYPE", user["TYPE"]), Reply.Tag("LT", user["LT"]),
                Reply.Tag("LIP", user["LIP"]), Reply.Tag("CPWD", user["CPWD"]), Reply.Tag("CFPWD", user["CFPWD"]));
            user["LT"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            user["LIP"] = FrontendIp(r);
            return reply;
        }

        [Protocol("check_userinfo")]
        public static object CheckUser(Request r)
        {
            return Reply.Ok(Reply.Tag("SYI", r["SYI"]));
        }

        [Protocol("logoff")]
        public static object Logoff(Request r)
        {
            r.State.CloseSession(r.Session.Id);
            return Reply.Ok();
        }

        [Protocol("change_user_password")]
        public static object ChangeUserPassword(Request r)
        {
            return ChangePassword(r, "P");
        }

        [Protocol("change_funds_password")]
        public static object ChangeFundsPassword(Request r)
        {
            return ChangePassword(r, "FP");
        }

        private static object ChangePassword(Request r, string column)
        {
            Row user = r.Session.User;
            if (WirePassword(user, column) != r["OP"])
            {
                return Reply.Error(OldPasswordWrong, "原密码错误");
            }
            if (r["NP"] == "")
            {
                return Reply.Error(NewPasswordEmpty, "新密码不能为空");
            }
            user[column + "_WIRE"] = r["NP"];
            return Reply.Ok();
        }

        [Protocol("get_frontend_ip")]
        public static object GetFrontendIp(Request r)
        {
            return Reply.Ok(Reply.Tag("IP", FrontendIp(r)));
        }

        private static string FrontendIp(Request r)
        {
            Row frontend = r.State.Table("Frontend").FirstOrDefault();
            return frontend == null ? "" : frontend["IP"];
        }
    }
}
