/*
 * Gives the custom horizontal and vertical scrollbars one shared look. Each static method turns
 * off isLeftRightBtnShow, nulls the three image properties and takes its two colors from
 * SysColors, so both orientations match.
 */
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyScrollH;

namespace ReactTradeView.Library
{
    static public class ScrollHandle
    {

        /// <summary>
        ///  Horizontal ScrollBar Style
        /// </summary>
        /// <param name="scrollH">Horizontal ScrollBar</param>
        static public void SetScrollHStyle(MyScrollH scrollH)
        {
            scrollH.isLeftRightBtnShow = false;

            // All three image properties are nulled regardless of prior state.
            scrollH.ScrollBarBackImage = null;
            scrollH.ScrollBarBackImageOver = null;
            scrollH.ScrollBackImage = null;

            // The vertical method uses the same SysColors pair, keeping both bars matched.
            scrollH.ScrollBackColor = SysColors.BackColor;
            scrollH.ScrollBarBackColor = SysColors.ScrollBarColor;
        }
        /// <summary>
        ///  Vertical ScrollBar Style
        /// </summary>
        static public void SetScrollVStyle(MyScrollV scrollV)
        {
            scrollV.isLeftRightBtnShow = false;

            scrollV.ScrollBarBackImage = null;
            scrollV.ScrollBarBackImageOver = null;
            scrollV.ScrollBackImage = null;

            scrollV.ScrollBackColor = SysColors.BackColor;
            scrollV.ScrollBarBackColor = SysColors.ScrollBarColor;
            // Only the vertical bar sets OtherColor; SetScrollHStyle leaves it unchanged.
            scrollV.OtherColor = Color.Transparent;
        }
    }
}
