/*
 * Keeps one static, process-wide default style for buttons. It is Win8 until set, and anything can
 * read or change it without an instance or a check.
 */
namespace OwnDrawControl
{
    /// <summary>
    /// 控件库的全局样式设置
    /// </summary>
    public static class ControlStyle
    {
        private static ControlStyleEnum buttonStyle = ControlStyleEnum.Win8;

        /// <summary>
        /// 按钮的默认样式：新建的ZenvovelButton取这个值，之后每个按钮用自己的Style
        /// </summary>
        public static ControlStyleEnum ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; }
        }
    }
}
