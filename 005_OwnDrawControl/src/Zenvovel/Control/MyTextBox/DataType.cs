using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// 允许输入的字符类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 所有字符
        /// </summary>
        All,
        /// <summary>
        /// 小数
        /// </summary>
        Integer,
        /// <summary>
        /// 整数
        /// </summary>
        Uinteger,
        /// <summary>
        /// 字符串（所有字符）
        /// </summary>
        String,
        /// <summary>
        /// 只能输入数字
        /// </summary>
        Onlynum
    }
}
