using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 二次发售申购查询记录列表
    /// </summary>
    public class ResaleApplyQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<ResaleApplyQueryResultCollectionVO> REC = new List<ResaleApplyQueryResultCollectionVO>();

        /// <summary>
        /// 二次发售申购查询记录
        /// </summary>
        public List<ResaleApplyQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
