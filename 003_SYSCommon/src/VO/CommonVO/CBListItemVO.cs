/*
 * Pairs a key with a display value for a combo box item. ToString returns the value, which is what
 * a list control shows when it renders an item by its string form, while Key stays available to
 * code that reads the selection.
 */
namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 功能:combox数据源
    /// </summary>
    public class CBListItemVO
    {
        private string _key = string.Empty;
        private string _value = string.Empty;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="pKey"></param>
        /// <param name="pValue"></param>
        public CBListItemVO(string pKey, string pValue)
        {
            _key = pKey;
            _value = pValue;
        }

        public override string ToString()
        {
            return _value;
        }

        /// <summary>
        /// 对应的key
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// 对应的value
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
