using System.Collections.Generic;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 延期信息
    /// </summary>
    public class YanQiListVO
    {
        /// <summary>
        /// 延期信息集合
        /// </summary>
        private List<YanQiInfoVO> YAS;
        /// <summary>
        /// 延期信息集合
        /// </summary>
        public List<YanQiInfoVO> YanQiList { get { return this.YAS; } }
    }
}
