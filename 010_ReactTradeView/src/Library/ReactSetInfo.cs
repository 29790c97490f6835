/*
 * Holds per-user trade settings in static fields, which start with the values set at their
 * declarations. InitReactSetInfo overwrites them from the "Set" section of an INI file named after
 * the current user ID. It must run after that ID is known. Each key is read in its own try block,
 * so a read that throws resets only that setting to the value in its catch. The commodity list is
 * also copied into ReactMemoryData.
 */
using System;

using SYSCommon;
using UtilCommon;
using UtilFile.INI;
using ReactService;

namespace ReactTradeView.Library
{
    public class ReactSetInfo
    {
        /// <summary>
        /// 设置登出项
        /// </summary>
        public static bool LockEnable = false;

        /// <summary>
        /// 设置锁定项
        /// </summary>
        public static int LockTime = 0;

        /// <summary>
        /// 是否显示成交信息提示框
        /// </summary>
        public static bool ShowDialog = true;

        public static bool FailShowDialog = true;

        public static int FloatAlertWindowStayTime = 5;

        /// <summary>
        /// 回价是否默认同意请求
        /// </summary>
        public static int HQAgreement = 0;

        /// <summary>
        /// 委托成功后是否弹出提示框
        /// </summary>
        public static bool SuccessShowDialog = false;

        /// <summary>
        /// 正常界面是否选中点查
        /// </summary>
        public static bool CheckBoxDianCha = true;

        /// <summary>
        /// 常买品种
        /// </summary>
        public static string[] MyCommodityID = null;
        /// <summary>
        /// 从配置文件中读取登出项
        /// </summary>
        public static void InitReactSetInfo()
        {
            try
            {
                // The path includes CurUserID, so each user has a separate settings file under
                // ReactModule/Config.
                IniFile ifile = new IniFile(EnvironmentUtil.GetFullPath("ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ReactTradeSet.ini"));

                try
                {
                    LockEnable = ConvertType.StrToBool(ifile.IniReadValue("Set", "LockEnable"));
                    LockTime = ConvertType.StrToInt(ifile.IniReadValue("Set", "LockTime"));
                }
                catch (Exception)
                {
                    // These values, and those in the catches below, apply only when a read throws.
                    // For LockEnable, LockTime and SuccessShowDialog they differ from the field
                    // initializers.
                    LockEnable = true;
                    LockTime = 12;
                }

                try
                {
                    ShowDialog = ConvertType.StrToBool(ifile.IniReadValue("Set", "ShowDialog"), true);
                }
                catch (Exception)
                {
                    ShowDialog = true;
                }

                try
                {
                    FailShowDialog = ConvertType.StrToBool(ifile.IniReadValue("Set", "FailShowDialog"), true);
                }
                catch (Exception)
                {
                    FailShowDialog = true;
                }

                try
                {
                    FloatAlertWindowStayTime = ConvertType.StrToInt(ifile.IniReadValue("Set", "FloatAlertWindowStayTime"));
                }
                catch (Exception)
                {
                    FloatAlertWindowStayTime = 5;
                }

                try
                {
                    HQAgreement = ConvertType.StrToInt(ifile.IniReadValue("Set", "HQAgreement"));
                }
                catch (Exception)
                {
                    HQAgreement = 0;
                }

                try
                {
                    SuccessShowDialog = ConvertType.StrToBool(ifile.IniReadValue("Set", "SuccessShowDialog"));
                }
                catch (Exception)
                {
                    SuccessShowDialog = true;
                }

                try
                {
                    CheckBoxDianCha = ConvertType.StrToBool(ifile.IniReadValue("Set", "CheckBoxDianCha"));
                }
                catch (Exception)
                {
                    CheckBoxDianCha = true;
                }

                try
                {
                    MyCommodityID = ifile.IniReadValue("Set", "MyCommodityID").Split(',');
                    // A missing or empty key splits into a single empty element. This is turned
                    // into null, so "no commodities" is null rather than an empty entry. By
                    // contrast, "A,B" gives two IDs.
                    if ((MyCommodityID.Length == 1) && (string.IsNullOrEmpty(MyCommodityID[0])))
                    {
                        MyCommodityID = null;
                    }
                }
                catch (Exception)
                {
                    MyCommodityID = null;
                }
                // Copying the array into ReactMemoryData lets other code read the same list
                // without opening the file again.
                ReactMemoryData.GetInstance().MyCommodityID = MyCommodityID;
            }
            catch (Exception ex)
            {
                // Settings read before the failure keep their new values, and the rest keep their
                // previous ones.
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化报价系统设置项出错，错误原因：" + ex.Message);
            }
        }
    }
}
