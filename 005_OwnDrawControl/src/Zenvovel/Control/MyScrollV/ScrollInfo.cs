using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control.MyScrollV
{
    /// <summary>
    /// 控制滚动条的相关信息结构
    /// </summary>
    internal struct ScrollInfo
    {
        /// <summary>
        /// 滚动条是否可见
        /// </summary>
        internal bool isVisible;
        /// <summary>
        /// 滚动条的位置
        /// </summary>
        internal int scrollBarPos;
        /// <summary>
        /// 控件父窗口的位置
        /// </summary>
        internal Point controlPos;
        /// <summary>
        /// 控件的高度
        /// </summary>
        internal int controlHeight;
        /// <summary>
        /// 滚动条的高度
        /// </summary>
        internal int scrollBarHeight;
        /// <summary>
        /// 面板的高度
        /// </summary>
        internal int pnlBarHeight;
    }
}
