using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 托管申请查询记录列表
    /// </summary>
    public class SaleTrustapplyQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleTrustapplyQueryResultCollectionVO> REC = new List<SaleTrustapplyQueryResultCollectionVO>();

        /// <summary>
        /// 托管申请查询记录
        /// </summary>
        public List<SaleTrustapplyQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
