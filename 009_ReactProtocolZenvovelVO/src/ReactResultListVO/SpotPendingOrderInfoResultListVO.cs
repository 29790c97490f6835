using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 现货挂单查询响应List报文
    /// </summary>
    public class SpotPendingOrderInfoResultListVO
    {
        /// <summary>
        /// 现货挂单信息集合
        /// </summary>
        private List<SpotPendingOrderCollectionVO> REC;
        /// <summary>
        /// 现货挂单信息集合
        /// </summary>
        public List<SpotPendingOrderCollectionVO> SpotPendingOrderInfoList { get { return this.REC; } }
    }
}
