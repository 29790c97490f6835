using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 交收申请查询响应List报文
    /// </summary>
    public class DeliveryApplyQueryResultListVO
    {
        /// <summary>
        /// 交收申请信息集合
        /// </summary>
        private List<DeliveryApplyCollectionVO> REC;
        /// <summary>
        /// 交收申请信息
        /// </summary>
        public List<DeliveryApplyCollectionVO> DeliveryApplyInfoList { get { return this.REC; } }
    }
}
