/*
 * Holds the NUM text of a getnum reply without deriving from ResultVO. Number parses that text
 * with ConvertType.StrToInt, passing 0 as the second argument.
 */
using System.Text;
using UtilCommon;

namespace SYSCommon.VO.ProtocolVO.CommonResultVO
{
    public class GetNumResponseResult
    {
        private string NUM;

       
        public int Number
        {
            get { return ConvertType.StrToInt(NUM, 0); }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<NUM>" + this.NUM + "</NUM>");
            return builder.ToString();
        }
    }
}
