/*
 * Holds one notice's title and text, readable only through the properties. ToString wraps each
 * value in its tag without escaping, so TT "A" and CT "B" give "<TT>A</TT><CT>B</CT>", and a null
 * field gives empty tags.
 */
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 公告信息: one notice, its title and text.
    /// </summary>
    public class TradeMessageInfoVO
    {
        private string TT;//标题
        private string CT;//内容
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<TT>" + TT + "</TT>");
            obStr.Append("<CT>" + CT + "</CT>");
            return obStr.ToString();
        }
        /// <summary>标题</summary>
        public string Title
        {
            get { return TT; }
        }
        /// <summary>内容</summary>
        public string Content
        {
            get { return CT; }
        }
    }
}
