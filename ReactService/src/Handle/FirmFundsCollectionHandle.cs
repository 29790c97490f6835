/*
 * Holds the member fund list from the latest query. One lock serialises reading and replacing the
 * list reference, and the list returned is the shared stored instance, not a copy.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 会员资金集合
    /// </summary>
    public static class FirmFundsCollectionHandle
    {
        private static object lockObj = new object();
        private static List<FirmFundsCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static List<FirmFundsCollectionVO> GetFirmFundsCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void FirmFundsCollectionAdd(List<FirmFundsCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                // The new result fully replaces the previous list with no merge, and null restores
                // the never-queried state.
                collection = newCollection;
            }
        }
    }
}
