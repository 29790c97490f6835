/*
 * Abstract base for a response's RESULTLIST section, holding its REC records in a list created
 * with each instance.
 */
using System.Collections.Generic;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO
{
    /// <summary>
    /// 响应的RESULTLIST段：REC记录的列表
    /// </summary>
    public abstract class RecordListVO<TRecord>
    {
        /// <summary>
        /// 结果记录集合
        /// </summary>
        private List<TRecord> REC = new List<TRecord>();

        /// <summary>
        /// 结果记录集合
        /// </summary>
        public List<TRecord> ResultCollection
        {
            // Returns the stored list itself, so callers add records to it directly.
            get { return this.REC; }
        }
    }
}
