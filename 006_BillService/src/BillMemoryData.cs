/*
 * Holds the bill client's shared in-memory state as a lazily created, process-wide singleton. It
 * keeps a running total for each kind of bill query, the logger, resource manager and
 * communication object that the query services reach through GetInstance(), and a table of
 * per-user data objects keyed by user ID. Service classes send requests through BillCommunicate,
 * log through BillLogger and overwrite the matching total after a successful query. The lookup
 * overloads without a user ID resolve the current user from SYSCommon.CommonMemoryData and forward
 * to the overloads that take one, so both paths share the same empty-ID check and the same
 * null-on-miss result.
 */
using System;
using System.Threading;
using UtilLog;
using UtilLog.Log;
using System.Resources;
using CommunicateInterface.Zenvovel.Interface;
using BillService.VO;
using BillService.Enum;
using System.Collections;


namespace BillService
{
    /// <summary>
    /// 仓单内存数据类
    /// </summary>
    public class BillMemoryData
    {
        /// <summary>
        /// 未注册仓单总数
        /// </summary>
        private long unRegisterBilltotalCount = 0;

        /// <summary>
        /// 注册仓单申请总数
        /// </summary>
        private long registerBillApplytotalCount = 0;

        /// <summary>
        /// 注册仓单总数
        /// </summary>
        private long registerBillTotalCount = 0;

        /// <summary>
        /// 出库仓单总数
        /// </summary>
        private long outBillTotalCount = 0;

        /// <summary>
        /// 出库仓单申请总数
        /// </summary>
        private long outBillApplyTotalCount = 0;

        /// <summary>
        /// 发行仓单总数
        /// </summary>
        private long issueBillTotalCount = 0;

        /// <summary>
        /// 托管仓单总数
        /// </summary>
        private long trusteeshipBillTotalCount = 0;

        /// <summary>
        /// 冻结仓单总数
        /// </summary>
        private long frozenBillTotalCount = 0;

        /// <summary>
        /// 交收仓单总数
        /// </summary>
        private long deliveryBillTotalCount = 0;

        /// <summary>
        /// 质押融资仓单总数
        /// </summary>
        private long sellBillTotalCount = 0;
        
        /// <summary>
        /// 融资购回仓单总数
        /// </summary>
        private long financingBillTotalCount = 0;

        /// <summary>
        /// 抵顶交收仓单总数
        /// </summary>
        private long gageDeliveryBilltotalCount = 0;

        /// <summary>
        /// 拆单总数
        /// </summary>
        private long spearateBillTotalCount = 0;

        /// <summary>
        /// 日志记录类
        /// </summary>
        private Logger billLogger;

        /// <summary>
        /// 资源文件读取类
        /// </summary>
        private ResourceManager billResourceManager;

        /// <summary>
        /// 用户内存数据类单实例
        /// </summary>
        private static volatile BillMemoryData instance = null;
        /// <summary>
        /// Communication object on which the services call GetRepsonseVOByRequestVO to send each
        /// request VO. The constructor does not set it, so it stays null until something assigns
        /// BillCommunicate, and every service request needs that to have happened first.
        /// </summary>
        private CommunicateInterface.Zenvovel.Interface.ICommunicate billCommunicate;

        /// <summary>
        /// 保存用户内存数据的Hashtable.
        /// key为用户的UserID
        /// Value为用户内存数据VO
        /// </summary>
        private Hashtable htUserDataInfo = new System.Collections.Hashtable();//内存数据key为UserID，用户内存数据对象为Value

        /// <summary>
        /// 初始化BillMemoryData类的一个实例
        /// </summary>
        private BillMemoryData()
        {
            // The logger is the only dependency created here, so BillLogger is usable as soon as
            // GetInstance returns; the services' catch blocks rely on that to record their
            // failures.
            this.BillLogger = new Logger(UtilLog.Enum.ELogIdentify.bcBillClient);
        }

        /// <summary>
        /// 获取BillMemoryData类的一个实例
        /// </summary>
        /// <returns></returns>
        public static BillMemoryData GetInstance()
        {
            // Fast path that takes no lock; the field is volatile, so a thread that sees it
            // non-null also sees the fully constructed object.
            if (BillMemoryData.instance == null)
            {
                //加锁，防止并发访问时创建多个实例
                Monitor.Enter(typeof(BillMemoryData));
                try
                {
                    // Checked again under the lock because another thread may have created the
                    // instance while this one waited in Monitor.Enter; without this second check
                    // two instances could be built and the state set on one of them lost.
                    if (BillMemoryData.instance == null)//双重检查锁定，提高效率
                    {
                        //实例化类对象
                        instance = new BillMemoryData();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Released in finally so that an exception from the constructor does not leave
                    // the type lock held and block every later GetInstance call.
                    Monitor.Exit(typeof(BillMemoryData));
                }
            }
            return BillMemoryData.instance;
        }

        /// <summary>
        /// 获取用户的内存数据VO
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserDataVO GetUserDataInfo(String userID)
        {
            // A null or empty ID is rejected with an exception rather than treated as a miss, so
            // callers never get null back for it.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            UserDataVO userInfoVO = null;
            // A user with no entry yields null rather than an exception. This class never inserts
            // entries itself, so the table holds only what other code has written through
            // HtUserDataInfo.
            if (htUserDataInfo.Count > 0 && htUserDataInfo.ContainsKey(userID))
            {
                userInfoVO = (UserDataVO)htUserDataInfo[userID];
            }
            return userInfoVO;
        }

        /// <summary>
        /// 获取当前用户的内存数据VO
        /// </summary>
        /// <returns></returns>
        public UserDataVO GetUserDataInfo()
        {
            // Uses the current user ID held by CommonMemoryData; if that ID is null or empty, the
            // overload above throws ArgumentException.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }


        /// <summary>
        /// 获取用户的某内存数据信息
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userDataName"></param>
        /// <returns></returns>
        public Object GetUserDataInfo(String userID, EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            Object curDataInfo = null;
            UserDataVO userInfoVO = GetUserDataInfo(userID);
            // Null comes back both when the user has no data object and when that object has no
            // entry for userDataName, so a caller cannot tell either case from a stored null
            // value.
            if (userInfoVO != null && userInfoVO.HtDataInfo.ContainsKey(userDataName))
            {
                curDataInfo = userInfoVO.HtDataInfo[userDataName];
            }
            return curDataInfo;
        }

        /// <summary>
        /// 获取当前用户的某内存数据信息
        /// </summary>
        /// <param name="userDataNme"></param>
        /// <returns></returns>
        public Object GetUserDataInfo(EUserDataName userDataNme)
        {
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataNme);
        }

        /// <summary>
        /// Each total starts at 0 and holds the TotalCount the server reported on the last
        /// successful query of that kind, for example DeliveryBillTotalCount after a delivery-bill
        /// page that came back with a non-null list. A failed query leaves the previous value in
        /// place.
        /// </summary>
        public long UnRegisterBilltotalCount
        {
            get { return unRegisterBilltotalCount; }
            set { unRegisterBilltotalCount = value; }
        }

        public long RegisterBillApplytotalCount
        {
            get { return registerBillApplytotalCount; }
            set { registerBillApplytotalCount = value; }
        }

        public long RegisterBillTotalCount
        {
            get { return registerBillTotalCount; }
            set { registerBillTotalCount = value; }
        }

        public long OutBillTotalCount
        {
            get { return outBillTotalCount; }
            set { outBillTotalCount = value; }
        }

        public long OutBillApplyTotalCount
        {
            get { return outBillApplyTotalCount; }
            set { outBillApplyTotalCount = value; }
        }

        public long IssueBillTotalCount
        {
            get { return issueBillTotalCount; }
            set { issueBillTotalCount = value; }
        }

        public long TrusteeshipBillTotalCount
        {
            get { return trusteeshipBillTotalCount; }
            set { trusteeshipBillTotalCount = value; }
        }

        public long FrozenBillTotalCount
        {
            get { return frozenBillTotalCount; }
            set { frozenBillTotalCount = value; }
        }

        public long DeliveryBillTotalCount
        {
            get { return deliveryBillTotalCount; }
            set { deliveryBillTotalCount = value; }
        }

        public long SellBillTotalCount
        {
            get { return sellBillTotalCount; }
            set { sellBillTotalCount = value; }
        }

        /// <summary>
        /// Backs financingBillTotalCount; FinancingBillQueryService writes it.
        /// </summary>
        public long FinancingBillTotalCount1
        {
            get { return financingBillTotalCount; }
            set { financingBillTotalCount = value; }
        }

        public long GageDeliveryBilltotalCount
        {
            get { return gageDeliveryBilltotalCount; }
            set { gageDeliveryBilltotalCount = value; }
        }

        public long SpearateBillTotalCount
        {
            get { return spearateBillTotalCount; }
            set { spearateBillTotalCount = value; }
        }

        public Logger BillLogger
        {
            get { return billLogger; }
            set { billLogger = value; }
        }

        public ResourceManager BillResourceManager
        {
            get { return billResourceManager; }
            set { billResourceManager = value; }
        }

        public ICommunicate BillCommunicate
        {
            get { return billCommunicate; }
            set { billCommunicate = value; }
        }

        /// <summary>
        /// Setting this replaces the whole table, so later lookups through GetUserDataInfo read the
        /// new table and never see entries of the old one.
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }
    }
}
