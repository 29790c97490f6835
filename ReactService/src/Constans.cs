namespace ReactService
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Constans
    {
        /// <summary>
        /// 强制刷新时的查询次数
        /// </summary>
        public const int TRYCOUNT = 4;

        /// <summary>
        /// 强制刷新时两次查询的间隔(毫秒)
        /// </summary>
        public const int TRYINTERVAL = 1000;

        /// <summary>
        /// 成交查询每次取的记录数
        /// </summary>
        public const int TRADEPAGESIZE = 200;
    }
}
