/*
 * Response with both a RESULT section and a list of records. Its text is the ResultResponseVO
 * output, a line break, then one line per item in the list's ResultCollection.
 */
using System.Text;
using SaleProtocol.Zenvovel.VO.SaleResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO
{
    /// <summary>
    /// 带 RESULT 段和 RESULTLIST 段（记录列表）的响应；子类给出协议名和各段的类型
    /// </summary>
    public abstract class ResultListResponseVO<TResult, TResultList, TRecord> : ResultResponseVO<TResult>
        where TResultList : RecordListVO<TRecord>
    {
        /// <summary>
        /// The third type argument is the element type held in this list's ResultCollection.
        /// </summary>
        private TResultList RESULTLIST;

        public TResultList ResultList
        {
            get { return this.RESULTLIST; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            // With two records the text ends in RESULT, \r\n, record one, \r\n, record two, \r\n.
            // With an empty list only this single line break follows RESULT.
            sb.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                for (int i = 0; i < this.RESULTLIST.ResultCollection.Count; i++)
                {
                    sb.Append(this.RESULTLIST.ResultCollection[i].ToString() + "\r\n");
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }
    }
}
