using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 定向配售委托查询记录列表
    /// </summary>
    public class SaleSpecassignOrderQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleSpecassignOrderQueryResultCollectionVO> REC = new List<SaleSpecassignOrderQueryResultCollectionVO>();

        /// <summary>
        /// 定向配售委托查询记录
        /// </summary>
        public List<SaleSpecassignOrderQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
