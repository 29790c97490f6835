/*
 * Keeps process-wide state for the issue services behind one lazily created instance: the
 * communicators that send requests, the logger, a per-user data table, resource strings, local
 * configuration, server time and trading day. The services call GetInstance on every use and read
 * IssueCommunicates and IssueLogger. Both must therefore be assigned before the first request, or
 * each request fails and yields null. The GetUserDataInfo overloads look entries up by user ID,
 * and fall back to CommonMemoryData's current user when no ID is given. The properties wrap plain
 * fields with no locking, yet thread-pool workers read them.
 */
using System.Collections;
using System.Resources;
using SYSCommon.VO.CommonVO;
using UtilLog.Log;
using CommunicateInterface.Zenvovel.Interface;
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using System;
namespace IssueService 
{
    public class IssueMemoryData
    {
        /// <summary>
        /// Only the logger is created here; the communicators, resource manager and config stay
        /// null until they are assigned through their properties, while the user table starts
        /// empty.
        /// </summary>
        private IssueMemoryData()
        {
            issueLogger = new Logger(UtilLog.Enum.ELogIdentify.Wholesale);
        }

        private volatile static IssueMemoryData instance;
        public static IssueMemoryData GetInstance()
        {
            // The first check runs without the lock so later calls skip locking entirely. The
            // field is volatile, so a thread that sees it non-null also sees a fully built
            // instance.
            if (instance == null)
            {
                Object o;
                // The lock is taken on the type object and is released in finally, even when the
                // constructor throws.
                System.Threading.Monitor.Enter(o = typeof(IssueMemoryData));
                try
                {
                    // Checked again under the lock, because another thread may have created the
                    // instance while this one waited.
                    if (instance == null)
                    {
                        try
                        {
                            instance = new IssueMemoryData();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(o);
                }
            }
            return (instance);
        }

        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="result"></param>
        public void SetRetMessage(string type, ResultVO result)
        {
            // A null result also ends in the catch below, which only logs it.
            try
            {

                // The numeric code is looked up in its string form, e.g. RetCode -5 becomes "-5".
                // The text found overwrites whatever message the server sent.
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                // When the lookup fails, RetMessage keeps its previous value.
                GetInstance().issueLogger.Error(ex.Message.ToString());
            }
        }

        #region 发行业务

        /// <summary>
        /// 取得指定用户的内存数据
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public IssueService.VO.UserDataVO GetUserDataInfo(string userID)
        {
            // An empty ID throws, while an ID that is merely unknown returns null.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }

            IssueService.VO.UserDataVO userDataInfo = null;
            // Entries are stored as objects and cast back to UserDataVO, so a value of any other
            // type under a user ID would throw here.
            if (htUserDataInfo.Count > 0 && htUserDataInfo.ContainsKey(userID))
            {
                userDataInfo = (IssueService.VO.UserDataVO)htUserDataInfo[userID];//获取用户数据
            }

            return userDataInfo;
        }

        /// <summary>
        /// 取得当前用户的内存数据
        /// </summary>
        /// <returns></returns>
        public IssueService.VO.UserDataVO GetUserDataInfo()
        {
            // When CurUserID is null or empty, this throws the ArgumentException from the overload
            // it calls.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 取得指定用户的某个内存数据
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userDataName"></param>
        /// <returns></returns>
        public object GetUserDataInfo(string userID, IssueService.Enum.EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }

            object userDataInfo = null;
            IssueService.VO.UserDataVO userData = GetUserDataInfo(userID);
            // Null when either the user's entry or the named item is absent; the caller casts the
            // object to the expected type. The services store the items under the member name.
            if (userData != null && userData.HtDataInfo.ContainsKey(userDataName.ToString()))
            {
                userDataInfo = userData.HtDataInfo[userDataName.ToString()];//获取用户数据
            }

            return userDataInfo;
        }

        /// <summary>
        /// 取得当前用户的某个内存数据
        /// </summary>
        /// <param name="userDataNme"></param>
        /// <returns></returns>
        public object GetUserDataInfo(IssueService.Enum.EUserDataName userDataNme)
        {
            // Same fallback to the current user; an empty CurUserID throws.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataNme); 
        }

        #endregion

        #region 资源管理

        /// <summary>
        /// 资源管理类
        /// </summary>
        private ResourceManager issueResourceManager;

        /// <summary>
        /// 根据Key取得资源信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetResourceStr(string str)
        {
            try
            {
                // A missing key makes GetString return null, so the key itself is returned, e.g.
                // an unknown key "BtnOK" comes back as "BtnOK".
                return issueResourceManager.GetString(str) ?? str;
            }
            catch (Exception)
            {
                // Reached when no ResourceManager has been assigned or the lookup throws, so
                // callers still get the key as text.
                return str;
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 交易通讯处理类
        /// </summary>
        private ICommunicate issueCommunicate;

        /// <summary>
        /// 交易通讯处理类
        /// </summary>
        private Dictionary<string, ICommunicate> issueCommunicates;

        /// <summary>
        /// 交易通讯处理类
        /// </summary>
        public ICommunicate IssueCommunicate
        {
            get { return issueCommunicate; }
            set { issueCommunicate = value; }
        }

        /// <summary>
        /// 交易通讯处理类
        /// </summary>
        public Dictionary<string, ICommunicate> IssueCommunicates
        {
            // The services index this by "IssuePurchase" or "IssueDelivery". A missing key throws
            // KeyNotFoundException, and their sync and async wrappers turn that into null.
            get { return issueCommunicates; }
            set { issueCommunicates = value; }
        }

        /// <summary>
        /// 交易日志
        /// </summary>
        private Logger issueLogger;

        /// <summary>
        /// 交易日志
        /// </summary>
        public Logger IssueLogger
        {
            get { return issueLogger; }
            set { issueLogger = value; }
        }

        /// <summary>
        /// 用户数据信息
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();

        /// <summary>
        /// 用户数据信息
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            // Keyed by user ID with UserDataVO values, as GetUserDataInfo expects. The setter
            // replaces the whole table at once.
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }

        /// <summary>
        /// 当前服务器时间
        /// </summary>
        private DateTime issueServerTime;

        /// <summary>
        /// 当前服务器时间
        /// </summary>
        public DateTime IssueServerTime
        {
            get { return issueServerTime; }
            set { issueServerTime = value; }
        }

        /// <summary>
        /// 当前资源管理类
        /// </summary>
        public ResourceManager IssueResourceManager
        {
            get { return issueResourceManager; }
            set { issueResourceManager = value; }
        }

        /// <summary>
        /// 本地参数配置
        /// </summary>
        private Hashtable issueHTConfig;

        /// <summary>
        /// 本地参数配置
        /// </summary>
        public Hashtable IssueHTConfig
        {
            get { return issueHTConfig; }
            set { issueHTConfig = value; }
        }

        /// <summary>
        /// 交易日
        /// </summary>
        private string tradeDay;

        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDay
        {
            get { return tradeDay; }
            set { tradeDay = value; }
        }

        #endregion
    }
}
