/*
 * Holds the single account information result from the latest query rather than a collection. One
 * lock serialises getting and replacing the reference, and the returned object is the shared
 * stored one.
 */
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public static class FirmInfoCollectionHandle
    {
        private static object lockObj = new object();
        private static FirmInfoQueryResultVO collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static FirmInfoQueryResultVO GetFirmInfoCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void FirmInfoCollectionAdd(FirmInfoQueryResultVO newCollection)
        {
            lock (lockObj)
            {
                // The previous result is simply dropped; null makes readers see the not-queried
                // state again.
                collection = newCollection;
            }
        }
    }
}
