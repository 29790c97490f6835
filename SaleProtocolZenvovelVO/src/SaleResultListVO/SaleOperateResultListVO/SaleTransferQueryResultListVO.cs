using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 过户申请查询记录列表
    /// </summary>
    public class SaleTransferQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleTransferQueryResultCollectionVO> REC = new List<SaleTransferQueryResultCollectionVO>();

        /// <summary>
        /// 过户申请查询记录
        /// </summary>
        public List<SaleTransferQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
