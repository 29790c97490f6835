/*
 * Holds the member quote collection keyed by commodity ID from the latest query. Reads and swaps
 * of the reference take one lock, and callers receive the stored dictionary itself, so each holds
 * a snapshot that a later swap does not alter.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 会员行情集合, key: 商品ID
    /// </summary>
    public static class MemberCommDataColletionHandle
    {
        private static object lockObj = new object();
        private static Dictionary<string, CommDataMemberCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static Dictionary<string, CommDataMemberCollectionVO> GetCommDataMemberCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void CommDataMemberCollectionAdd(Dictionary<string, CommDataMemberCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                // Replaces rather than merges, so quotes for commodities absent from the new
                // result are lost; null resets the handle to not queried.
                collection = newCollection;
            }
        }
    }
}
