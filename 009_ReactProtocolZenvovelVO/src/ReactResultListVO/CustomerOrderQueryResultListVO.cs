using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 客户定制商品查询响应List报文
    /// </summary>
    public class CustomerOrderQueryResultListVO
    {
        /// <summary>
        /// 客户定制商品信息集合
        /// </summary>
        private List<CustomerOrderCollectionVO> REC;
        /// <summary>
        /// 客户定制商品信息
        /// </summary>
        public List<CustomerOrderCollectionVO> CustomerOrderQueryList { get { return this.REC; } }
    }
}
