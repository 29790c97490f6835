using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 托管计划查询记录列表
    /// </summary>
    public class SaleTrustplanQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleTrustplanQueryResultCollectionVO> REC = new List<SaleTrustplanQueryResultCollectionVO>();

        /// <summary>
        /// 托管计划查询记录
        /// </summary>
        public List<SaleTrustplanQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
