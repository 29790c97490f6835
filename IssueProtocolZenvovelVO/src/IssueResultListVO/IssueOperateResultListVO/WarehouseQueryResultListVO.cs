using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// WarehouseQueryResponseVO的RESULTLIST段
    /// </summary>
    public class WarehouseQueryResultListVO
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<WarehouseQueryResultCollectionVO> REC = new List<WarehouseQueryResultCollectionVO>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<WarehouseQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
