/*
 * Holds the latest customer hold summary keyed by commodity ID behind one static lock. The lock
 * covers only reading and replacing the reference, and the dictionary handed out is the stored
 * one, so a caller's changes to it are seen by every other reader.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 客户持仓汇总集合, key: 商品ID
    /// </summary>
    public static class CustomerOrderCollectionHandle
    {
        private static object lockObj = new object();
        private static Dictionary<string, CustomerOrderCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static Dictionary<string, CustomerOrderCollectionVO> GetCustomerOrderCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void CustomerOrderCollectionAdd(Dictionary<string, CustomerOrderCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                // Replaces rather than merges; null clears the handle back to its not-yet-queried
                // state.
                collection = newCollection;
            }
        }
    }
}
