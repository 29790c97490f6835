/*
 * Keeps the latest all-counterparty query result as one shared Hashtable keyed by counterparty ID.
 * The lock only serialises reading and replacing the reference, so callers share the returned
 * table itself and must cast its untyped values.
 */
using System.Collections;

namespace ReactService.Handle
{
    /// <summary>
    /// 全部交易对手集合, key: 交易对手ID, value: EspecialMemberCollectionVO
    /// </summary>
    public static class AllEspecialMemberCollectionHandle
    {
        private static object lockObj = new object();
        private static Hashtable collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static Hashtable GetAllEspecialMemberCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void AllEspecialMemberCollectionAdd(Hashtable newCollection)
        {
            lock (lockObj)
            {
                // Replaces the whole table rather than merging into it; passing null returns the
                // handle to its never-queried state.
                collection = newCollection;
            }
        }
    }
}
