using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 比例配售成交查询记录列表
    /// </summary>
    public class SaleRadiotradeQueryResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleRadiotradeQueryResultCollectionVO> REC = new List<SaleRadiotradeQueryResultCollectionVO>();

        /// <summary>
        /// 比例配售成交查询记录
        /// </summary>
        public List<SaleRadiotradeQueryResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
