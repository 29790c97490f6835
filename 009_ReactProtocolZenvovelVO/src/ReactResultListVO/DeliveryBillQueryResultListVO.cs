using System.Collections.Generic;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 仓单查询响应List报文
    /// </summary>
    public class DeliveryBillQueryResultListVO
    {
        /// <summary>
        /// 仓单信息集合
        /// </summary>
        private List<ReactResultCollectionVO.DeliveryBillCollectionVO> REC;
        /// <summary>
        /// 仓单信息
        /// </summary>
        public List<ReactResultCollectionVO.DeliveryBillCollectionVO> DeliveryBillInfoList { get { return this.REC; } }
    }
}
