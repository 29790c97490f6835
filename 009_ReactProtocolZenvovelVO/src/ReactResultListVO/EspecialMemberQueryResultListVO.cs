using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 特殊客户商品权限查询List报文
    /// </summary>
    public class EspecialMemberQueryResultListVO
    {
        /// <summary>
        /// 特殊客户权限信息集合
        /// </summary>
        private List<EspecialMemberCollectionVO> REC;
        /// <summary>
        /// 特殊客户权限信息
        /// </summary>
        public List<EspecialMemberCollectionVO> EspecialMemberQueryList { get { return this.REC; } }
    }
}
