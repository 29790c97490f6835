using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 商品历史价格查询记录列表
    /// </summary>
    public class SaleCommodityHispriceQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleCommodityHispriceQueryResultCollectionVO> REC = new List<SaleCommodityHispriceQueryResultCollectionVO>();

        /// <summary>
        /// 商品历史价格查询记录
        /// </summary>
        public List<SaleCommodityHispriceQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
