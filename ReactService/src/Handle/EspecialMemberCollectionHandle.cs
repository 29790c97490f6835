/*
 * Holds the default counterparty list from the latest query as a shared List. The get and replace
 * calls lock the same object, so a reader never sees a half-set reference, but the list itself is
 * unguarded once returned.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 默认交易对手集合
    /// </summary>
    public static class EspecialMemberCollectionHandle
    {
        private static object lockObj = new object();
        private static List<EspecialMemberCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static List<EspecialMemberCollectionVO> GetEspecialMemberCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void EspecialMemberCollectionAdd(List<EspecialMemberCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                // Replacing the reference leaves earlier lists intact for readers that already
                // hold them; null resets the handle to not queried.
                collection = newCollection;
            }
        }
    }
}
