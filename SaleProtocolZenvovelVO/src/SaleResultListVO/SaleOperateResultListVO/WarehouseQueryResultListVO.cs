using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 仓库查询记录列表
    /// </summary>
    public class WarehouseQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<WarehouseQueryResultCollectionVO> REC = new List<WarehouseQueryResultCollectionVO>();

        /// <summary>
        /// 仓库查询记录
        /// </summary>
        public List<WarehouseQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
