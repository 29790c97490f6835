using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 商品交收仓库查询记录列表
    /// </summary>
    public class SaleWarehouseQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleWarehouseQueryResultCollectionVO> REC = new List<SaleWarehouseQueryResultCollectionVO>();

        /// <summary>
        /// 商品交收仓库查询记录
        /// </summary>
        public List<SaleWarehouseQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
