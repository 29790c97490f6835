/*
 * Carries the return code and message that a reply's RETCODE and MESSAGE elements fill in.
 */
using UtilCommon;

namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// 回应结果的基类：RETCODE 小于 0 表示失败，MESSAGE 为说明。
    /// </summary>
    public class ResultVO
    {
        protected string RETCODE;

        protected string MESSAGE;

        public long RetCode
        {
            // The string is converted again on every read.
            get { return ConvertType.StrToLong(RETCODE); }
        }

        public string RetMessage
        {
            get { return MESSAGE; }
            set { MESSAGE = value; }
        }
    }
}
