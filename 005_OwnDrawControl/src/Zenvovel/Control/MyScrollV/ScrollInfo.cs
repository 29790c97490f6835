using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control.MyScrollV
{
    /// <summary>
    /// 控制滚动条的相关信息结构（垂直滚动条用高度字段，水平滚动条MyScrollH用宽度字段）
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
        /// <summary>
        /// 轨道长度（水平滚动条）
        /// </summary>
        internal int controlWidth;
        /// <summary>
        /// 滚动块的宽度（水平滚动条）
        /// </summary>
        internal int scrollWidth;
        /// <summary>
        /// 面板的宽度（水平滚动条）
        /// </summary>
        internal int pnlBarWidth;
        /// <summary>
        /// 需要滑动区域的宽度（水平滚动条）
        /// </summary>
        internal int contentWidth;
    }
}
