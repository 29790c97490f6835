using System;
using System.Resources;

using UtilLog.Log;
using UtilLog.Enum;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;


using System.Collections.Generic;
using System.Text;
using System.Collections;
using SaleService.VO;
using SaleService.Enum;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService
{
    /// <summary>
    /// 内存数据处理类
    /// </summary>
    public class SaleMemoryData
    {
        #region 属性

        /// <summary>
        /// These fields hold process-wide state and are shared by every service thread through the
        /// singleton.
        /// </summary>
        ICommunicate saleCommunicate = null;
        Dictionary<string, ICommunicate> saleCommunicates = null;
        Logger saleLogger;
        Hashtable htUserDataInfo = new Hashtable();
        ResourceManager saleResourceManager =null;
        Hashtable saleHTConfig = null;
        /// <summary>
        /// The counts are kept as strings, starting at "0", because they are passed straight into
        /// and out of protocol fields.
        /// </summary>
        string sellCommodityCount = "0";
        string pendingCount = "0";
        DateTime saleServerTime;
        private string tradeDay;

        /// <summary>
        /// 子系统通讯对象,SaleTrader
        /// </summary>
        public ICommunicate SaleCommunicate
        {
            get { return saleCommunicate; }
            set { saleCommunicate = value; }
        }

        /// <summary>
        /// 子系统通讯对象
        /// key:SaleTrader/SalePurchase/SaleDelivery
        /// </summary>
        public Dictionary<string, ICommunicate> SaleCommunicates
        {
            get { return saleCommunicates; }
            set { saleCommunicates = value; }
        }

        /// <summary>
        /// 业务系统日志对象
        /// </summary>
        public Logger SaleLogger
        {
            get { return saleLogger; }
            set { saleLogger = value; }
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
        public DateTime SaleServerTime
        {
            get { return saleServerTime; }
            set { saleServerTime = value; }
        }

        /// <summary>
        /// 全局资源类
        /// </summary>
        public ResourceManager SaleResourceManager
        {
            get { return saleResourceManager; }
            set { saleResourceManager = value; }
        }

        /// <summary>
        /// 交易明细配置信息文件
        /// </summary>
        public Hashtable SaleHTConfig
        {
            get { return saleHTConfig; }
            set { saleHTConfig = value; }
        }

        public string TradeDay
        {
            get { return tradeDay; }
            set { tradeDay = value; }
        }
       
        /// <summary>
        /// 卖方商品待增加长度
        /// </summary>
        public string SellCommodityCount
        {
            get { return sellCommodityCount; }
            set { sellCommodityCount = value; }
        }

        /// <summary>
        /// 委托查询总长度
        /// </summary>
        public string PendingCount
        {
            get { return pendingCount;}
            set { pendingCount = value; }
        }

        #endregion
        #region 构造函数及单例实现

        //实例对象
        private static volatile SaleMemoryData instance = null;

        /// <summary>
        /// 全局内存数据处理构造函数
        /// </summary>
        private SaleMemoryData()
        { 
             // The logger is created here, so SaleLogger is never null unless a caller replaces
             // it.
             saleLogger = new Logger(ELogIdentify.Sale);
        }

        /// <summary>
        /// 获取内存数据控制
        /// return 内存数据处理类
        /// </summary>
        /// <returns>全局内存处理对象</returns>
        public static SaleMemoryData GetInstance()
        {
            // Double-checked locking on a volatile field lets only one instance be created, even
            // when threads race on first use.
            if (instance == null)
            {
                // Locking on the type object means any other code that locks the same type
                // contends with this lock.
                lock (typeof(SaleMemoryData)) //线程安全
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new SaleMemoryData();
                        }
                        catch (Exception exc)
                        {
                            throw exc;
                        }
                    }
                }
            }
            return instance;
        }

        #endregion

        #region 方法
       
        /// <summary>
        /// 向内存数据中添加返回信息
        /// return void
        /// </summary>
        /// <param name="type">SaleCollection/SaleTrader/SalePurchase</param>
        /// <param name="result">返回实体</param>
        public void SetRetMessage(string type,ResultVO result)
        {
            try
            {
                // The server's message is replaced by the local text for the error code, and the
                // type argument is not used.
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                // If the lookup fails, the original RetMessage is kept and only the lookup failure
                // is logged.
                GetInstance().saleLogger.Error(ex.Message.ToString());
            }
           
        }


        /// <summary>
        /// 获取用户内存中的数据
        /// return 用户相关的数据
        /// </summary>
        /// <param name="userID">用户名</param>
        /// <returns>用户相关的数据</returns>
        public UserDataVO GetUserDataInfo(string userID)
        {
            // An empty or null user ID throws rather than returning null, so callers must check
            // for a login first.
            if (string.IsNullOrEmpty(userID))
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");

            UserDataVO userDataVO = null;
            // A user without an entry gets null, not an exception.
            if ((htUserDataInfo.Count > 0) && (htUserDataInfo.ContainsKey(userID)))
                userDataVO = (UserDataVO)htUserDataInfo[userID];

            return userDataVO;
        }

        /// <summary>
        /// 获取当前登陆用户内存中的数据
        /// return 用户相关的数据
        /// </summary>
        /// <returns>用户相关的数据</returns>
        public UserDataVO GetUserDataInfo()
        {
            // This relies on CurUserID being set; if no user is logged in, the overload above
            // throws ArgumentException.
            return GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取用户内存中的具体数据项
        /// return 数据项
        /// </summary>
        /// <param name="userID">用户名</param>
        /// <param name="userDataName">项目名称 </param>
        /// <returns>数据项</returns>
        public Object GetUserDataInfo(string userID,EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");


            Object obj = null;
            UserDataVO userDataVO = GetUserDataInfo(userID);
            // A missing user or a missing data item both return null, so the two cases cannot be
            // told apart. The services store the items under the name of the enum member.
            if ((userDataVO != null) && (userDataVO.HtDataInfo.ContainsKey(userDataName.ToString())))
                obj = userDataVO.HtDataInfo[userDataName.ToString()];

            return obj;
        }

        /// <summary>
        /// 获取当前用户内存中的具体数据项
        /// return 数据项
        /// </summary>
        /// <param name="userDataNme">项目名称 </param>
        /// <returns>数据项</returns>
        public Object GetUserDataInfo(EUserDataName userDataNme)
        {
            return GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID, userDataNme);
        }


        /// <summary>
        /// 多语言显示
        /// </summary>
        /// <param name="str">中文字符</param>
        /// <returns>资源</returns>
        public string GetResourceStr(string str)
        {
            try
            {
              // The lookup text itself is the resource key; an unknown key, or an exception such
              // as no manager being set, falls back to the key.
              return  saleResourceManager.GetString(str) ?? str;
            }
            catch (Exception)
            {
                return str;
            }
        }

        #endregion

    }
}
