using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 二次发售商品查询记录列表
    /// </summary>
    public class ResaleCommodityQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<ResaleCommodityQueryResultCollectionVO> REC = new List<ResaleCommodityQueryResultCollectionVO>();

        /// <summary>
        /// 二次发售商品查询记录
        /// </summary>
        public List<ResaleCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
