/*
 * Holds the process-wide state of the trading side in one lazily created instance: the
 * communication object, the logger, the server time, the trade day, the system and member state,
 * and a table of per-user data keyed by user ID. The services send their requests through
 * GetResponseVO or GetBinaryResponseVO, which record from each reply whether the server answered,
 * so ConnectStatus follows the latest request. ReactCommunicate has to be assigned before the
 * first request. The parameterless GetUserDataInfo creates the current user's entry on demand
 * under the table's lock.
 */
using System;
using System.Collections;
using System.Resources;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactService.Enum;
using ReactService.VO;
using SYSCommon;
using UtilLog.Enum;
using UtilLog.Log;

namespace ReactService
{
    /// <summary>
    /// 内存数据处理类
    /// </summary>
    public class ReactMemoryData
    {
        #region 属性

        /// <summary>
        /// Stays null until assigned through ReactCommunicate; both send methods dereference it, so
        /// a request made before then throws NullReferenceException.
        /// </summary>
        ICommunicate reactCommunicate = null;
        Logger reactLogger;
        /// <summary>
        /// Maps a user ID string to its UserDataVO; in this class, entries are added only by the
        /// parameterless GetUserDataInfo.
        /// </summary>
        Hashtable htUserDataInfo = new Hashtable();
        ResourceManager reactResourceManager = null;
        DateTime reactServerTime;
        private string tradeDay;
        private ESystemStatus curSystemStatus;
        /// <summary>
        /// Reads Success before any request has been made and is written only by the two send
        /// methods; ConnectStatus exposes it read-only.
        /// </summary>
        private EConnectStatus connectStatus = EConnectStatus.Success;
        private MemberType memberType = MemberType.Customer;

        /// <summary>
        /// 交易服务器通讯对象
        /// </summary>
        public ICommunicate ReactCommunicate
        {
            get { return reactCommunicate; }
            set { reactCommunicate = value; }
        }

        /// <summary>
        /// 业务系统日志对象
        /// </summary>
        public Logger ReactLogger
        {
            get { return reactLogger; }
            set { reactLogger = value; }
        }

        /// <summary>
        /// 业务系统用户信息对象
        /// key:用户ID
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }

        /// <summary>
        /// 业务系统服务端时间
        /// </summary>
        public DateTime ReactServerTime
        {
            get { return reactServerTime; }
            set { reactServerTime = value; }
        }

        /// <summary>
        /// 全局资源类
        /// </summary>
        public ResourceManager ReactResourceManager
        {
            get { return reactResourceManager; }
            set { reactResourceManager = value; }
        }

        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDay
        {
            get { return tradeDay; }
            set { tradeDay = value; }
        }

        /// <summary>
        /// 当前系统状态
        /// </summary>
        public ESystemStatus CurSystemStatus
        {
            get { return curSystemStatus; }
            set { curSystemStatus = value; }
        }

        /// <summary>
        /// 与交易服务器的连接状态: set after every request, Disconnect when no reply came back.
        /// </summary>
        public EConnectStatus ConnectStatus
        {
            get { return connectStatus; }
        }

        /// <summary>
        /// 会员类型
        /// </summary>
        public MemberType MemberType
        {
            get { return memberType; }
            set { memberType = value; }
        }

        /// <summary>
        /// 常买品种: the favourites of the user's settings; null shows every commodity.
        /// </summary>
        public string[] MyCommodityID { get; set; }

        #endregion
        #region 构造函数及单例实现

        //实例对象
        private static volatile ReactMemoryData instance = null;

        /// <summary>
        /// 全局内存数据处理构造函数
        /// </summary>
        private ReactMemoryData()
        {
            reactLogger = new Logger(ELogIdentify.React);
        }

        /// <summary>
        /// 获取内存数据控制
        /// return 内存数据处理类
        /// </summary>
        /// <returns>全局内存处理对象</returns>
        public static ReactMemoryData GetInstance()
        {
            // Double-checked creation: the unlocked test skips the lock once the instance exists,
            // and the second test inside the lock stops two threads that both saw null from
            // building two instances; because instance is volatile, other threads see the finished
            // object.
            if (instance == null)
            {
                lock (typeof(ReactMemoryData)) //线程安全
                {
                    if (instance == null)
                    {
                        instance = new ReactMemoryData();
                    }
                }
            }
            return instance;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 发送XML请求，并记下连接状态
        /// </summary>
        /// <param name="reqVO">请求包</param>
        /// <returns>返回包，没有应答时为null</returns>
        internal ResponseVO GetResponseVO(RequestVO reqVO)
        {
            ResponseVO repVO = reactCommunicate.GetRepsonseVOByRequestVO(reqVO);
            // A null reply counts as a lost connection, and any reply, even one carrying an error
            // code, counts as Success; the caller still has to handle the null.
            connectStatus = repVO == null ? EConnectStatus.Disconnect : EConnectStatus.Success;
            return repVO;
        }

        /// <summary>
        /// 发送二进制请求，并记下连接状态
        /// </summary>
        /// <param name="reqVO">请求包</param>
        /// <returns>返回包，没有应答时为null</returns>
        internal BinaryResponseVO GetBinaryResponseVO(BinaryRequestVO reqVO)
        {
            BinaryResponseVO repVO = reactCommunicate.GetBinaryResponseVOByRequestVO(reqVO);
            connectStatus = repVO == null ? EConnectStatus.Disconnect : EConnectStatus.Success;
            return repVO;
        }

        /// <summary>
        /// 用错误码文件(ErrorCode.xml)中的文字替换返回信息
        /// </summary>
        /// <param name="result">返回实体</param>
        public void SetRetMessage(ResultVO result)
        {
            try
            {
                // The numeric RetCode is turned into its string form to look up the text; if the
                // lookup, or a null result, throws, the exception is only logged and RetMessage
                // keeps its old value.
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                reactLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 获取用户内存中的数据
        /// </summary>
        /// <param name="userID">用户名</param>
        /// <returns>用户相关的数据, 没有时为null</returns>
        public UserDataVO GetUserDataInfo(string userID)
        {
            // Null or empty IDs are rejected with ArgumentException; an unknown ID gives null
            // rather than an exception.
            if (string.IsNullOrEmpty(userID))
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");

            UserDataVO userDataVO = null;
            if (htUserDataInfo.ContainsKey(userID))
                userDataVO = (UserDataVO)htUserDataInfo[userID];

            return userDataVO;
        }

        /// <summary>
        /// 获取当前登陆用户内存中的数据; the first call for a user creates its entry.
        /// </summary>
        /// <returns>用户相关的数据</returns>
        public UserDataVO GetUserDataInfo()
        {
            string userID = CommonMemoryData.GetInstance().CurUserID;
            // Locking the table's SyncRoot makes the look-up and the insert one step, so two
            // callers of this method for the same user can't both create an entry and overwrite
            // each other's data.
            lock (htUserDataInfo.SyncRoot)
            {
                // If CurUserID is null or empty, the ArgumentException from the lookup propagates
                // out of this method and the lock is released.
                UserDataVO userDataVO = GetUserDataInfo(userID);
                if (userDataVO == null)
                {
                    userDataVO = new UserDataVO();
                    userDataVO.UserID = userID;
                    userDataVO.UserName = userID;
                    htUserDataInfo[userID] = userDataVO;
                }
                return userDataVO;
            }
        }

        #endregion
    }
}
