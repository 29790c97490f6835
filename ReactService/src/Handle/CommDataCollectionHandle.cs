/*
 * Holds the most recent quote collection keyed by commodity ID for the whole process. Readers get
 * the stored dictionary itself, and a writer swaps in a new one under the same lock, so a reader
 * keeps whatever snapshot it fetched.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 行情集合, key: 商品ID
    /// </summary>
    public static class CommDataCollectionHandle
    {
        private static object lockObj = new object();
        private static Dictionary<string, CommDataCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static Dictionary<string, CommDataCollectionVO> GetCommDataCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void CommDataCollectionAdd(Dictionary<string, CommDataCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                // Swapping the reference leaves a dictionary that a reader already holds
                // unchanged. Entries are not merged, so commodities missing from the new result
                // disappear.
                collection = newCollection;
            }
        }
    }
}
