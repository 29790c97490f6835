/*
 * Loads two trade URL settings from the Trade section of the module's XML config file into static
 * fields that other code reads. Until InitConfigInfo runs, both fields hold empty strings.
 */
namespace IntspotTradeView
{
    public class Config
    {
        /// <summary>
        /// 初始化配置文件内容
        /// </summary>
        public static void InitConfigInfo()
        {
            try
            {
                // The path is relative and becomes
                // IntspotTradeModule/Config/IntspotTradeConfig.xml. Any exception while loading is
                // swallowed, so each field keeps its previous value, and a key missing from the
                // section leaves its field unchanged.
                UtilFile.XML.Configuration config = new UtilFile.XML.Configuration(Constant.CONFIGPATH + Constant.CONFIGNAME);

                System.Collections.Hashtable hashtable = config.GetSection("Trade");
                if (hashtable.Contains("IntspotURLBefore"))
                {
                    IntspotURLBefore = hashtable["IntspotURLBefore"].ToString();
                }
                if (hashtable.Contains("IntspotURLAfter"))
                {
                    IntspotURLAfter = hashtable["IntspotURLAfter"].ToString();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 交易商户前URL
        /// </summary>
        public static string IntspotURLBefore = string.Empty;

        /// <summary>
        /// 交易商户后URL
        /// </summary>
        public static string IntspotURLAfter = string.Empty;
    }
}
