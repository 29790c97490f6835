using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 可托管仓单查询记录列表
    /// </summary>
    public class SaleTrustBillQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleTrustBillQueryResultCollectionVO> REC = new List<SaleTrustBillQueryResultCollectionVO>();

        /// <summary>
        /// 可托管仓单查询记录
        /// </summary>
        public List<SaleTrustBillQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
