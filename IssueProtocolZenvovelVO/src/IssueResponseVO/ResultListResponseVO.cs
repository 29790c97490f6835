/*
 * Extends the single-result response with a record list typed by the subclass, which must be a
 * RecordListVO of TRecord. ToString first reuses the base header-and-RESULT text, then appends the
 * list's records.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO
{
    using System.Text;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO;

    /// <summary>
    /// 带 RESULT 段和 RESULTLIST 段（记录列表）的响应；子类给出协议名和各段的类型
    /// </summary>
    public abstract class ResultListResponseVO<TResult, TResultList, TRecord> : ResultResponseVO<TResult>
        where TResultList : RecordListVO<TRecord>
    {
        /// <summary>
        /// Private with only a getter, like RESULT; ResultList hands out this same list instance to
        /// callers.
        /// </summary>
        private TResultList RESULTLIST;

        public TResultList ResultList
        {
            get { return RESULTLIST; }
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder(base.ToString());
            str.Append("\r\n");
            // With zero records the output is the base text plus one "\r\n". With two records,
            // each record's ToString is followed by "\r\n". The null-marker texts end without a
            // newline.
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < this.RESULTLIST.ResultCollection.Count; i++)
                    {
                        str.Append(this.RESULTLIST.ResultCollection[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.ResultCollection为null");
                }
            }
            else
            {
                str.Append("RESULTLIST为null");
            }
            return str.ToString();
        }
    }
}
