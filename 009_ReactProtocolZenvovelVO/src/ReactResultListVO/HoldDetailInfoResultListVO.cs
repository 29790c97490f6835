/*
 * Exposes the private REC list of holding detail records read-only.
 */
using System.Collections.Generic;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 持仓明细查询响应List报文
    /// </summary>
    public class HoldDetailInfoResultListVO
    {
        /// <summary>
        /// 持仓明细信息集合
        /// </summary>
        private List<ReactResultCollectionVO.HoldDetailCollectionVO> REC;
        /// <summary>
        /// 持仓明细信息集合
        /// </summary>
        public List<ReactResultCollectionVO.HoldDetailCollectionVO> HoldingDetailInfoList 
        { 
            // No setter exists and nothing in this class assigns REC, so without an outside write
            // it returns null.
            get { return this.REC; } 
        }
    }
}
