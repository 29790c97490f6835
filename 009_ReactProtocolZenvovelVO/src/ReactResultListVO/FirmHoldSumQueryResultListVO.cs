/*
 * Exposes the private REC list of account position summaries through a read-write property.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 交易账户持仓汇总查询响应List报文
    /// </summary>
    public class FirmHoldSumQueryResultListVO
    {
        /// <summary>
        /// 交易账户持仓汇总信息集合
        /// </summary>
        private List<FirmHoldSumCollectionVO> REC;
        /// <summary>
        /// 交易账户持仓汇总信息集合
        /// </summary>
        public List<FirmHoldSumCollectionVO> FirmHoldSumList
        {
            get { return this.REC; }
            // Assigning replaces the stored reference; the getter returns the live list, so
            // callers' edits change this object.
            set { this.REC = value; }
        }
    }
}
