/*
 * Holds the commodity information query result keyed by commodity ID.
 * BizController.HandleMyCommodity reads it to decide whether a commodity can be handled, and that
 * call returns false while this is null or lacks the ID.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Handle
{
    /// <summary>
    /// 商品信息集合, key: 商品ID
    /// </summary>
    public static class CommodityCollectionHandle
    {
        private static object lockObj = new object();
        private static Dictionary<string, CommodityCollectionVO> collection;

        /// <summary>
        /// 取得集合(没有查询过时为null)
        /// </summary>
        public static Dictionary<string, CommodityCollectionVO> GetCommodityCollection()
        {
            lock (lockObj)
            {
                return collection;
            }
        }

        /// <summary>
        /// 用新的查询结果替换集合
        /// </summary>
        public static void CommodityCollectionAdd(Dictionary<string, CommodityCollectionVO> newCollection)
        {
            lock (lockObj)
            {
                // This is a whole replacement, so a commodity absent from the new dictionary also
                // stops passing HandleMyCommodity.
                collection = newCollection;
            }
        }
    }
}
