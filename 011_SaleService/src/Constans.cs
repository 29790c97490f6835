namespace SaleService
{
    /// <summary>
    /// Shared limits and file names for buffered trade and order lists and for retries.
    /// </summary>
    public class Constans
    {      
        /// <summary>
        /// 最大成交单数量
        /// </summary>
        public const int MAX_TRADECOUNT = 500;
        /// <summary>
        /// 最大委托单数量
        /// </summary>
        public const int MAX_ORDERCOUNT = 500;

        /// <summary>
        /// 保存成交单文件名
        /// </summary>
        public const string TRADEBUFFER = "tradeBuffer.buf";
        /// <summary>
        /// 保存委托单文件名
        /// </summary>
        public const string ORDERBUFFER = "orderBuffer.buf";

        /// <summary>
        /// 重试间隔时间
        /// </summary>
        public const int TRYINTERVAL = 1000;

        /// <summary>
        /// 重试次数
        /// </summary>
        public const int TRYCOUNT = 4;


    }
}
