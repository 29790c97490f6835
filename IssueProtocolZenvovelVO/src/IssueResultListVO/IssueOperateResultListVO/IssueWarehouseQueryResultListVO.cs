using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueWarehouseQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueWarehouseQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<IssueWarehouseQueryResultCollectionVO> REC = new List<IssueWarehouseQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<IssueWarehouseQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
