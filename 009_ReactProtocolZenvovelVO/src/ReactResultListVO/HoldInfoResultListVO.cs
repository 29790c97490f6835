using System.Collections.Generic;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 持仓查询响应List报文
    /// </summary>
    public class HoldInfoResultListVO
    {
        /// <summary>
        /// 持仓信息集合
        /// </summary>
        private List<ReactResultCollectionVO.HoldInfoCollectionVO> REC;
        /// <summary>
        /// 持仓信息集合
        /// </summary>
        public List<ReactResultCollectionVO.HoldInfoCollectionVO> HoldingInfoList { get { return this.REC; } }
    }
}
