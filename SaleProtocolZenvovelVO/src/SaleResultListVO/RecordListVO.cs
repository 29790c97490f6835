using System.Collections.Generic;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO
{
    /// <summary>
    /// 响应的 RESULTLIST 段：REC 记录的列表
    /// </summary>
    public abstract class RecordListVO<TRecord>
    {
        /// <summary>
        /// A reply without REC elements leaves the list empty.
        /// </summary>
        private List<TRecord> REC = new List<TRecord>();

        /// <summary>
        /// 记录
        /// </summary>
        public List<TRecord> ResultCollection
        {
            get { return this.REC; }
        }
    }
}
