/*
 * Holds per-user working data: identity, trade and broadcast counters, update timestamps, buffer
 * file paths, flags and a Hashtable of data. It has no logic beyond its starting values, which
 * differ by field and which reading code has to account for.
 */
using System.Collections;

namespace SaleService.VO
{
    /// <summary>
    /// 用户数据
    /// </summary>
    public class UserDataVO
    {
        private string userID;        
        /// <summary>
        /// 会员号
        /// </summary>
        public string UserID
        {
            // UserID and UserName start null.
            get { return userID; }
            set { userID = value; }
        }

        private string userName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Starts at -1, not 0, so an unassigned total differs from a count of zero.
        /// </summary>
        private long tradeTotal = -1;
        /// <summary>
        /// 成交总量
        /// </summary>
        public long TradeTotal
        {
            get { return tradeTotal; }
            set { tradeTotal = value; }
        }        

        /// <summary>
        /// The three update times are strings starting at "-1", while ConditionOrderUpdateTime
        /// below is a long starting at 0, so each comparison needs the right type for its field.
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

        /// <summary>
        /// Both write flags start false.
        /// </summary>
        private bool isWriteTradeFile = false;
        /// <summary>
        /// 是否要写成交文件
        /// </summary>
        public bool IsWriteTradeFile
        {
            get { return isWriteTradeFile; }
            set { isWriteTradeFile = value; }
        }

        private bool isWriteOrderFile = false;
        /// <summary>
        /// 是否要写委托文件
        /// </summary>
        public bool IsWriteOrderFile
        {
            get { return isWriteOrderFile; }
            set { isWriteOrderFile = value; }
        }

        /// <summary>
        /// Created non-null at construction, but the setter accepts null; Hashtable is non-generic,
        /// so values come back as object and need a cast.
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

        /// <summary>
        /// Starts at 0, like every long counter here except TradeTotal.
        /// </summary>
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

        private long lastBroadcastID = 0;
        /// <summary>
        /// 上次广播号
        /// </summary>
        public long LastBroadcastID
        {
            get { return lastBroadcastID; }
            set { lastBroadcastID = value; }
        }
        
        private long reccnt = 0;
        /// <summary>
        /// 重算记录数
        /// </summary>
        public long Reccnt
        {
            get { return reccnt; }
            set { reccnt = value; }
        }

        /// <summary>
        /// Both buffer paths start null, so code that opens them must set them first.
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

        private string tradeBufferPath;
        /// <summary>
        /// 成交缓存文件路径
        /// </summary>
        public string TradeBufferPath
        {
            get { return tradeBufferPath; }
            set { tradeBufferPath = value; }
        }

        /// <summary>
        /// The only flag here that starts true.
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
