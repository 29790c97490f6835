using System.Collections;

namespace ReactService.VO
{
    /// <summary>
    /// 用户数据
    /// </summary>
    public class UserDataVO
    {
        private string userID;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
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
        /// The update times start empty: the first query asks for every row.
        /// </summary>
        private string orderUpdateTime = string.Empty;
        /// <summary>
        /// 委托更新时间
        /// </summary>
        public string OrderUpdateTime
        {
            get { return orderUpdateTime; }
            set { orderUpdateTime = value; }
        }

        private string holdUpdateTime = string.Empty;
        /// <summary>
        /// 持仓汇总更新时间
        /// </summary>
        public string HoldUpdateTime
        {
            get { return holdUpdateTime; }
            set { holdUpdateTime = value; }
        }

        private string holdDetailUpdateTime = string.Empty;
        /// <summary>
        /// 持仓明细更新时间
        /// </summary>
        public string HoldDetailUpdateTime
        {
            get { return holdDetailUpdateTime; }
            set { holdDetailUpdateTime = value; }
        }

        private Hashtable htDataInfo = new Hashtable();
        /// <summary>
        /// 数据信息, key: EUserDataName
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
    }
}
