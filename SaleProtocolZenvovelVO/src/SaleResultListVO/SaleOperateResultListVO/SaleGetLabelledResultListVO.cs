using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 取可选号码记录列表
    /// </summary>
    public class SaleGetLabelledResultListVO
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<SaleGetLabelledResultCollectionVO> REC = new List<SaleGetLabelledResultCollectionVO>();

        /// <summary>
        /// 取可选号码记录
        /// </summary>
        public List<SaleGetLabelledResultCollectionVO> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
