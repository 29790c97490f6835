/*
 * Holds one step of the deferral fee table as raw strings from the message, converting each to a
 * number on read and rendering the raw text in ToString for debugging.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 延期信息
    /// </summary>
    public class YanQiInfoVO
    {
        /// <summary>
        /// 阶段数量
        /// </summary>
        private string STEPV;
        /// <summary>
        /// 阶段数量
        /// </summary>
        public long StepValue
        {
            // StepValue and StepLow pass 0 as a second argument to StrToLong, unlike
            // DelayFeeAlgr's StrToShort call, which gets only the string.
            get { return ConvertType.StrToLong(STEPV,0); }
        }
        /// <summary>
        /// 阶段下限
        /// </summary>
        private string STEPL;
        /// <summary>
        /// 阶段下限
        /// </summary>
        public long StepLow
        {
            get { return ConvertType.StrToLong(STEPL,0); }
        }
        /// <summary>
        /// 延期计算方式
        /// </summary>
        private string YAA;
        /// <summary>
        /// 延期计算方式
        /// </summary>
        public short DelayFeeAlgr
        {
            get
            {
                // Converted on every read; the raw YAA text is kept unchanged for ToString.
                return ConvertType.StrToShort(YAA);
            }
        }
        /// <summary>
        /// 延期费
        /// </summary>
        private string YAV;
        /// <summary>
        /// 延期费
        /// </summary>
        public double YanValue
        {
            get { return ConvertType.StrToDouble(YAV,0); }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Emits the raw strings, not the converted values, so text that would not parse still
            // shows; a null field concatenates as an empty string.
            StringBuilder sb = new StringBuilder();
            sb.Append("<STEPV>" + this.STEPV + "</STEPV>");
            sb.Append("<STEPL>" + this.STEPL + "</STEPL>");
            sb.Append("<YAA>" + this.YAA + "</YAA>");
            sb.Append("<YAV>" + this.YAV + "</YAV>");
            return sb.ToString();
        }
    }
}
