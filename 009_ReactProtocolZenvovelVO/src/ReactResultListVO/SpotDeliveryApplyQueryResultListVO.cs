using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 现货交收申请查询响应List报文
    /// </summary>
    public class SpotDeliveryApplyQueryResultListVO
    {
        /// <summary>
        /// 现货交收申请信息集合
        /// </summary>
        private List<SpotDeliveryApplyCollectionVO> REC;
        /// <summary>
        /// 现货交收申请信息集合
        /// </summary>
        public List<SpotDeliveryApplyCollectionVO> SpotDeliveryApplyInfoList { get { return this.REC; } }
    }
}
