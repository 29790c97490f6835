using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 发行商品查询记录列表
    /// </summary>
    public class SaleCommodityQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleCommodityQueryResultCollectionVO> REC = new List<SaleCommodityQueryResultCollectionVO>();

        /// <summary>
        /// 发行商品查询记录
        /// </summary>
        public List<SaleCommodityQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
