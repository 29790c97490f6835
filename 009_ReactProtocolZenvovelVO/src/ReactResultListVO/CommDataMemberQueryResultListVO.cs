/*
 * Wraps the private REC list of client permission records behind one read-write property.
 */
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 客户权限查询结果List报文
    /// </summary>
    public class CommDataMemberQueryResultListVO
    {
        /// <summary>
        /// 客户权限信息集合
        /// </summary>
        private List<CommDataMemberCollectionVO> REC;
        /// <summary>
        /// 客户权限信息集合
        /// </summary>
        public List<CommDataMemberCollectionVO> CommDataMemberList
        {
            get
            {
                return this.REC;
            }
            // Set stores the given list reference itself and get returns that same reference, so
            // REC stays null until assigned.
            set
            {
                this.REC = value;
            }
        }

    }
}
