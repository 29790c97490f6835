using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 可过户持仓查询记录列表
    /// </summary>
    public class SaleEnableTransferQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleEnableTransferQueryResultCollectionVO> REC = new List<SaleEnableTransferQueryResultCollectionVO>();

        /// <summary>
        /// 可过户持仓查询记录
        /// </summary>
        public List<SaleEnableTransferQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
