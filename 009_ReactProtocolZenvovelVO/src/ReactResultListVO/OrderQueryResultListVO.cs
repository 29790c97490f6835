using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 订单查询响应List报文
    /// </summary>
    public class OrderQueryResultListVO
    {
        /// <summary>
        /// 订单信息集合
        /// </summary>
        private List<OrderInfoCollectionVO> REC;
        /// <summary>
        /// 订单信息集合
        /// </summary>
        public List<OrderInfoCollectionVO> OrderList { get { return this.REC; } }
    }
}
