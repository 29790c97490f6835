using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    ///行情查询单个查询结果报文
    /// </summary>
    public class CommDataQueryResultVO
    {
        /// <summary>
        /// 返回码
        /// </summary>
        private string RETCODE;
        /// <summary>
        /// 返回码
        /// </summary>
        public long RetCode
        {
            // RetCode is stored as text: the setter writes the decimal string of the value, and
            // the getter parses it back through ConvertType on every read.
            get { return ConvertType.StrToLong(RETCODE); }
            set { RETCODE = value.ToString(); }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        private string MESSAGE;
        /// <summary>
        /// 消息内容
        /// </summary>
        public string RetMessage
        {
            get { return MESSAGE; }
            set { MESSAGE = value; }
        }
    }
}
