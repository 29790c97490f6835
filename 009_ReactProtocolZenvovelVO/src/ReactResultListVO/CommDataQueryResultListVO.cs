/*
 * Wraps the private REC list of market data records behind one read-write property.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 行情查询List报文
    /// </summary>
    public class CommDataQueryResultListVO
    {
        /// <summary>
        /// 行情数据集合
        /// </summary>
        private List<CommDataCollectionVO> REC;
        /// <summary>
        /// 行情数据
        /// </summary>
        public List<CommDataCollectionVO> CommDataList
        {
            get
            {
                return this.REC;
            }
            // The setter keeps the caller's list reference, not a copy; REC is null until a list
            // is assigned.
            set
            {
                this.REC = value;
            }
        }
    }
}
