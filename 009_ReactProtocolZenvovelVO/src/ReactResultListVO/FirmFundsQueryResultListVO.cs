using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 交易账户资金查询响应List报文
    /// </summary>
    public class FirmFundsQueryResultListVO
    {
        /// <summary>
        /// 交易账户资金信息集合
        /// </summary>
        private List<FirmFundsCollectionVO> REC;
        /// <summary>
        /// 交易账户资金信息集合
        /// </summary>
        public List<FirmFundsCollectionVO> FirmFundsInfoList { get { return this.REC; } }
    }
}
