/*
 * Holds the trade screen's refresh intervals as static fields with built-in defaults, and
 * InitConfigInfo overwrites them from the Refresh section of the config file. InitConfigInfo
 * should run before anything reads these fields, because readers just see whatever value is stored
 * at that moment. GetValue does the lookup for each key and falls back to the value passed in.
 */
using System;
using System.Collections;
using UtilCommon;
using UtilFile.XML;

namespace ReactTradeView
{
    /// <summary>
    /// 交易界面刷新时间配置，从 ReactModule/Config/ReactConfig.xml 的 Refresh 节读取；
    /// 文件或某项缺失时保留默认值。毫秒值按 timerHQ.Interval 折算为计数，秒值直接与时间差比较。
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 行情刷新时间（毫秒）
        /// </summary>
        public static int HQRefreshTime = 1000;

        /// <summary>
        /// 即期挂单刷新时间（毫秒）
        /// </summary>
        public static int SpotPendingOrderRefreshTime = 10000;

        /// <summary>
        /// 系统时间、系统状态刷新时间（毫秒）
        /// </summary>
        public static int SysTimeRefreshTime = 5000;

        /// <summary>
        /// 查询按钮、刷新菜单的刷新间隔（秒）
        /// </summary>
        public static int ButtonRefreshTime = 1;

        /// <summary>
        /// 切换选项卡的刷新间隔（秒）
        /// </summary>
        public static int TabpageRefreshTime = 5;

        /// <summary>
        /// 行情请求未返回时，再次请求前的最长等待（秒）
        /// </summary>
        public static int RefreshHQMaxTime = 10;

        /// <summary>
        /// 会员客户持仓、资金刷新间隔（秒）
        /// </summary>
        public static int MemberRefreshtime = 10;

        /// <summary>
        /// 初始化配置文件内容
        /// </summary>
        public static void InitConfigInfo()
        {
            try
            {
                // Any exception from here on is logged; fields assigned before the failure keep
                // their new values, and later fields keep what they had.
                Configuration config = new Configuration(EnvironmentUtil.GetFullPath("ReactModule/Config/ReactConfig.xml"));
                Hashtable hashtable = config.GetSection("Refresh");
                // Each key passes the field's current value as its fallback, so a key missing from
                // the section leaves that field unchanged, and a second call keeps values loaded
                // earlier.
                HQRefreshTime = GetValue(hashtable, "HQRefreshTime", HQRefreshTime);
                SpotPendingOrderRefreshTime = GetValue(hashtable, "SpotPendingOrderRefreshTime", SpotPendingOrderRefreshTime);
                SysTimeRefreshTime = GetValue(hashtable, "SysTimeRefreshTime", SysTimeRefreshTime);
                ButtonRefreshTime = GetValue(hashtable, "ButtonRefreshTime", ButtonRefreshTime);
                TabpageRefreshTime = GetValue(hashtable, "TabpageRefreshTime", TabpageRefreshTime);
                RefreshHQMaxTime = GetValue(hashtable, "RefreshHQMaxTime", RefreshHQMaxTime);
                MemberRefreshtime = GetValue(hashtable, "MemberRefreshtime", MemberRefreshtime);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("读取刷新时间配置出错，错误原因：" + ex.Message);
            }
        }

        private static int GetValue(Hashtable hashtable, string key, int defaultValue)
        {
            // A null table or a missing key returns defaultValue without reading the table.
            if (hashtable == null || !hashtable.Contains(key))
            {
                return defaultValue;
            }
            // The entry is turned into text first, so a null entry throws here and the exception
            // ends up in InitConfigInfo's catch.
            return ConvertType.StrToInt(hashtable[key].ToString(), defaultValue);
        }
    }
}
