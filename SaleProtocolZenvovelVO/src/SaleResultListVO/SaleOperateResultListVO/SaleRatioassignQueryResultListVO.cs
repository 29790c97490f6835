using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 比例配售查询记录列表
    /// </summary>
    public class SaleRatioassignQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleRatioassignQueryResultCollectionVO> REC = new List<SaleRatioassignQueryResultCollectionVO>();

        /// <summary>
        /// 比例配售查询记录
        /// </summary>
        public List<SaleRatioassignQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
