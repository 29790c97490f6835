using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 现货挂单集合 (the window calls its members by the EspecialMember names)
    /// </summary>
    public static class SpotPendingOrderCollectionHandle
    {
        private static object lockObj = new object();
        private static List<SpotPendingOrderCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static List<SpotPendingOrderCollectionVO> GetEspecialMemberCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void EspecialMemberCollectionAdd(List<SpotPendingOrderCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                collection = newCollection;
            }
        }
    }
}
