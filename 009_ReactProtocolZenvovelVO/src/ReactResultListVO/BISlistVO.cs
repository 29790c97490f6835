using System.Collections.Generic;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 仓单最大可用资金列表
    /// </summary>
    public class BISlistVO
    {
        /// <summary>
        /// 仓单信息集合
        /// </summary>
        private List<BISInfoVO> BI;
        /// <summary>
        /// 仓单信息集合
        /// </summary>
        public List<BISInfoVO> BIInfoList { get { return this.BI; } }
    }
}
