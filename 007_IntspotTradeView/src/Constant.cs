namespace IntspotTradeView
{
    /// <summary>
    /// The config path is relative, so where the files are found depends on how callers resolve it.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// IntSpot交易模块Config的文件存储路径
        /// </summary>
        public const string CONFIGPATH = "IntspotTradeModule/Config/";

        /// <summary>
        /// IntSpot交易模块的配置文件名字
        /// </summary>
        public const string CONFIGNAME = "IntspotTradeConfig.xml";

        /// <summary>
        /// 资源文件名称
        /// </summary>
        public const string RESOURCE_CH_NAME = "IntspotTrade.ch";
    }
}
