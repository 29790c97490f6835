/*
 * Holds one horizontal scroll bar's state: visibility, bar position, track origin and length, and
 * the width of the area to scroll.
 */
using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control.MyScrollH
{
    internal struct ScrollInfo {
        internal bool isVisible;//控制显示隐藏
        internal int scrollBarPos;//位置
        internal Point controlPos;//轨道位置
        internal int controlWidth;//轨道长度
        internal int scrollWidth;
        internal int pnlBarWidth;
        internal int contentWidth;//需要滑动区域
    }
}
