/*
 * Keeps per-user refresh state: the last update times of orders, hold summaries, hold details and
 * condition orders, the last trade ID, an order buffer file path, a data table and two flags.
 * Every member is a plain get/set pair with no checks, so callers are responsible for keeping
 * these values consistent with each other.
 */
using System.Collections;

namespace IssueService.VO
{
    /// <summary>
    /// 用户数据
    /// </summary>
    public class UserDataVO
    {
        /// <summary>
        /// The three string update times start as "-1", while the long ConditionOrderUpdateTime
        /// below starts at 0, so code comparing them must treat the two kinds separately.
        /// </summary>
        private string orderUpdateTime = "-1";
        /// <summary>
        /// 委托更新时间
        /// </summary>
        public string OrderUpdateTime
        {
            get { return orderUpdateTime; }
            set { orderUpdateTime = value; }
        }

        private string holdSumUpdateTime = "-1";
        /// <summary>
        /// 持仓汇总更新时间
        /// </summary>
        public string HoldSumUpdateTime
        {
            get { return holdSumUpdateTime; }
            set { holdSumUpdateTime = value; }
        }

        private string holdDetailUpdateTime = "-1";
        /// <summary>
        /// 持仓明细更新时间
        /// </summary>
        public string HoldDetailUpdateTime
        {
            get { return holdDetailUpdateTime; }
            set { holdDetailUpdateTime = value; }
        }

        private bool isWriteTradeFile = false;
        /// <summary>
        /// 是否要写成交文件
        /// </summary>
        public bool IsWriteTradeFile
        {
            get { return isWriteTradeFile; }
            set { isWriteTradeFile = value; }
        }

        /// <summary>
        /// Each instance gets its own non-generic Hashtable; the setter can replace it, even with
        /// null, and anyone holding the old reference keeps the old table.
        /// </summary>
        private Hashtable htDataInfo = new Hashtable();
        /// <summary>
        /// 数据信息
        /// </summary>
        public Hashtable HtDataInfo
        {
            get { return htDataInfo; }
            set { htDataInfo = value; }
        }

        private long lastTradeID;
        /// <summary>
        /// 上次成交号
        /// </summary>
        public long LastTradeID
        {
            get { return lastTradeID; }
            set { lastTradeID = value; }
        }

        private long conditionOrderUpdateTime;
        /// <summary>
        /// 条件单更新时间
        /// </summary>
        public long ConditionOrderUpdateTime
        {
            get { return conditionOrderUpdateTime; }
            set { conditionOrderUpdateTime = value; }
        }

        /// <summary>
        /// Left null until assigned, unlike the string fields above.
        /// </summary>
        private string orderBufferPath;
        /// <summary>
        /// 委托缓存文件路径
        /// </summary>
        public string OrderBufferPath
        {
            get { return orderBufferPath; }
            set { orderBufferPath = value; }
        }

        /// <summary>
        /// Starts true and stays true until a caller clears it.
        /// </summary>
        private bool isFirstCheckUser = true;
        /// <summary>
        /// 会员是否第一次验证
        /// </summary>
        public bool IsFirstCheckUser
        {
            get { return isFirstCheckUser; }
            set { isFirstCheckUser = value; }
        }
    }
}
