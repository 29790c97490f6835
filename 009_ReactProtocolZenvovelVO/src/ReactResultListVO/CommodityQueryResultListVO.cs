using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;


namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 商品查询响应List报文
    /// </summary>
    public class CommodityQueryResultListVO
    {
        /// <summary>
        /// 商品信息集合
        /// </summary>
        private List<CommodityCollectionVO> REC;
        /// <summary>
        /// 商品信息
        /// </summary>
        public List<CommodityCollectionVO> CommodityList { get { return this.REC; } }
    }
}
