/*
 * Holds client-wide state in one lazily created object: configuration, the current user's ID and
 * password, a table of user records, a logger, display flags and skin settings. Callers reach it
 * through GetInstance, which builds the object under a lock on first use and returns that same
 * object afterwards. User lookups go through the HtUserInfo table, keyed by user ID.
 * GetCurUserInfo resolves CurUserID against that table, so CurUserID must hold a key already
 * stored there before the call yields a record. The properties are plain get/set with no locking,
 * so writes from different threads are not coordinated here.
 */
using System;
using System.Collections;
using SYSCommon.VO.CommonVO;
using SYSCommon.Interface;
using UtilLog.Log;


namespace SYSCommon
{
    /// <summary>
    /// 全局数据
    /// </summary>
    public class CommonMemoryData
    {
        /// <summary>
        /// A plain flag: no member of this class checks it, so setting it does not stop any setter
        /// here from changing state.
        /// </summary>
        private bool isLock = false;
        /// <summary>
        /// Starts at 0 and is exposed unchanged through PLCountType at the end of the class.
        /// </summary>
        private long plCountType = 0;
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool IsLock
        {
            get { return isLock; }
            set { isLock = value; }
        }

        /// <summary>
        /// 系统参数
        /// </summary>
        private SysConfigInfoVO sysConfigInfo;
        /// <summary>
        /// Not null right after construction, because the private constructor creates an empty
        /// SysConfigInfoVO. It becomes null only if a caller assigns null.
        /// </summary>
        public SysConfigInfoVO SysConfigInfo
        {
            get { return sysConfigInfo; }
            set { sysConfigInfo = value; }
        }

        /// <summary>
        /// 用户信息
        /// </summary>
        private Hashtable htUserInfo = new Hashtable();
        /// <summary>
        /// The setter replaces the whole table, and GetUserInfo reads whichever table is current.
        /// GetUserInfo casts each found value to UserInfoVO, so any other type stored under a
        /// looked-up key throws InvalidCastException.
        /// </summary>
        public Hashtable HtUserInfo
        {
            get { return htUserInfo; }
            set { htUserInfo = value; }
        }

        Hashtable sysInfo = new Hashtable();
        /// <summary>
        /// 保存从后台加载过来的系统参数信息
        /// </summary>
        public Hashtable SysInfo
        {
            get { return sysInfo; }
            set { sysInfo = value; }
        }

        private IEncrypt encrypt;
        public IEncrypt Encrypt
        {
            get { return encrypt; }
            set { encrypt = value; }
        }

        /// <summary>
        /// Volatile so that a thread whose unlocked check in GetInstance sees a non-null reference
        /// also sees the fully constructed object.
        /// </summary>
        private static volatile CommonMemoryData instance;
        /// <summary>
        /// Starts empty. Because GetUserInfo rejects an empty ID, GetCurUserInfo throws
        /// ArgumentException until CurUserID is assigned.
        /// </summary>
        private string curUserID = string.Empty;
        private UtilLog.Log.Logger commonLogger;

        public UtilLog.Log.Logger CommonLogger
        {
            get { return commonLogger; }
            set { commonLogger = value; }
        }

        /// <summary>
        /// Static, unlike the other fields, so the value belongs to the type, although it is only
        /// reached through the instance property below.
        /// </summary>
        private static string skinColorURL;

        public string SkinColorURL
        {
            get { return skinColorURL; }
            set { skinColorURL = value; }
        }

        private string marketID = string.Empty;
        public string MarketID
        {
            get { return marketID; }
            set { marketID = value; }
        }

        private bool isLogonSucess = false;
        public bool IsLogonSucess
        {
            get { return isLogonSucess; }
            set { isLogonSucess = value; }
        }

        private bool isShowSysMassage = true;
        /// <summary>
        /// 是否显示系统重要消息
        /// </summary>
        public bool IsShowSysMassage
        {
            get { return isShowSysMassage; }
            set { isShowSysMassage = value; }
        }

        private bool isShowNoticeMessage = true;
        /// <summary>
        /// 是否显示操作提示
        /// </summary>
        public bool IsShowNoticeMessage
        {
            get { return isShowNoticeMessage; }
            set { isShowNoticeMessage = value; }
        }

        /// <summary>
        /// 当前皮肤
        /// </summary>
        private int curSkin = 1;

        public int CurSkin
        {
            get { return curSkin; }
            set { curSkin = value; }
        }

        /// <summary>
        /// 私有构造函.
        /// </summary>
        private CommonMemoryData()
        {
            // Ensures SysConfigInfo is usable without a null check as soon as the singleton
            // exists.
            sysConfigInfo = new SysConfigInfoVO();

        }

        /// <summary>
        /// 创建唯一实例.
        /// </summary>
        /// <returns></returns>
        public static CommonMemoryData GetInstance()
        {
            // The first check runs without the lock, so once the instance exists, later calls
            // return it without ever locking.
            if (instance == null)
            {
                // Two threads can both pass the unlocked check. Taking the lock on the type object
                // and checking again inside stops the second thread from building another
                // instance.
                lock (typeof(CommonMemoryData))
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new CommonMemoryData();

                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                }
            }
            return instance;
        }

        private string pwd = string.Empty;

        /// <summary>
        /// 登录密码
        /// </summary>
        public string PWD
        {
            get { return pwd; }
            set { pwd = value; }
        }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public string CurUserID
        {
            get { return curUserID; }
            set { curUserID = value; }
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="userID">登陆账户</param>
        /// <returns></returns>
        public UserInfoVO GetUserInfo(string userID)
        {
            // A null or empty ID is rejected before any lookup. This also covers GetCurUserInfo
            // while CurUserID still holds its empty default.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("无效参数异常：交易商账号不能为空！！！");
            }
            UserInfoVO userInfo = null;
            // A missing key yields null rather than an exception, so callers must check the
            // returned record before using it.
            if (htUserInfo.ContainsKey(userID))
            {
                userInfo = (UserInfoVO)htUserInfo[userID];
            }
            return userInfo;
        }

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        /// <returns></returns>
        public UserInfoVO GetCurUserInfo()
        {
            // Delegates to GetUserInfo, so the same rules apply: an empty ID throws, and an
            // unknown ID returns null.
            return GetUserInfo(curUserID);
        }

        public long PLCountType
        {
            get { return plCountType; }
            set { plCountType = value; }
        }
    }
}
