/*
 * Shared palette held as public static fields that are neither readonly nor const, so assigning
 * one at runtime changes what every later reader gets. Color is a struct, so each field holds its
 * own value: changing ButtonBackColor leaves SureButtonBackColor and SelectButtonBackColor at (0,
 * 102, 204). FromArgb with three arguments sets alpha to 255, so every color here is opaque.
 */
using System.Drawing;

namespace SYSCommon.Library
{
    /// <summary>
    /// 系统配色：各窗体与控件共用的颜色（涨红跌绿）
    /// </summary>
    public class SysColors
    {
        /// <summary>
        /// Window and panel surfaces. BackColor and PanelBackColor share (240, 240, 240), while
        /// SplitContainerBackColor is 20 lower in each channel.
        /// </summary>
        public static Color BackColor = Color.FromArgb(240, 240, 240);
        public static Color ForeColor = Color.FromArgb(51, 51, 51);
        public static Color PanelBackColor = Color.FromArgb(240, 240, 240);
        public static Color SplitContainerBackColor = Color.FromArgb(220, 220, 220);
        public static Color FormTopForColor = Color.White;

        /// <summary>
        /// Price direction colors, red for up and green for down. EqualsColor matches ForeColor
        /// (51, 51, 51), so an unchanged value looks like ordinary text. SpecialDownColor (0, 160,
        /// 0) is brighter than Color.Green, which is (0, 128, 0).
        /// </summary>
        public static Color UpColor = Color.Red;
        public static Color DownColor = Color.Green;
        public static Color SpecialDownColor = Color.FromArgb(0, 160, 0);
        public static Color EqualsColor = Color.FromArgb(51, 51, 51);
        public static Color TipColor = Color.FromArgb(255, 102, 0);

        /// <summary>
        /// Each button kind pairs a back color with a slightly lighter hover color. For example,
        /// (0, 102, 204) becomes (0, 122, 224) and (153, 153, 153) becomes (175, 175, 175). Buy
        /// buttons are red and sell buttons green, in line with the up and down colors.
        /// </summary>
        public static Color ButtonBackColor = Color.FromArgb(0, 102, 204);
        public static Color ButtonForeColor = Color.White;
        public static Color ButtonMouseMoveColor = Color.FromArgb(0, 122, 224);
        public static Color BuyButtonBackColor = Color.FromArgb(204, 0, 0);
        public static Color BuyButtonMouseMoveColor = Color.FromArgb(230, 30, 30);
        public static Color SellButtonBackColor = Color.FromArgb(0, 140, 0);
        public static Color SellButtonMouseMoveColor = Color.FromArgb(20, 170, 20);
        public static Color SureButtonBackColor = Color.FromArgb(0, 102, 204);
        public static Color SureButtonMouseMoveColor = Color.FromArgb(0, 122, 224);
        public static Color CancelButtonBackColor = Color.FromArgb(153, 153, 153);
        public static Color CancelButtonMouseMoveColor = Color.FromArgb(175, 175, 175);
        public static Color SelectButtonBackColor = Color.FromArgb(0, 102, 204);
        public static Color SelectButtonMouseMoveBackColor = Color.FromArgb(0, 122, 224);
        public static Color RefreshButtonBackColor = Color.FromArgb(153, 153, 153);
        public static Color RefreshButtonMouseMoveBackColor = Color.FromArgb(175, 175, 175);
        public static Color QutoTopButtonMoveBackColor = Color.FromArgb(210, 225, 240);

        /// <summary>
        /// Combo box, text box and context-menu borders share (170, 170, 170), and the combo and
        /// numeric arrows share (102, 102, 102).
        /// </summary>
        public static Color CboBaseColor = Color.White;
        public static Color CboBackColor = Color.White;
        public static Color CboBorderColor = Color.FromArgb(170, 170, 170);
        public static Color CboArrowColor = Color.FromArgb(102, 102, 102);
        public static Color NumArrowColor = Color.FromArgb(102, 102, 102);
        public static Color TextBoxBackColor = Color.White;
        public static Color TextBoxBorderColor = Color.FromArgb(170, 170, 170);
        public static Color ScrollBarColor = Color.FromArgb(190, 190, 190);
        public static Color CmsBorderColor = Color.FromArgb(170, 170, 170);

        public static Color TabHeaderBackColor = Color.FromArgb(225, 225, 225);
        public static Color TabHeaderForeColor = Color.FromArgb(51, 51, 51);
        public static Color TabHeaderSelectedBackColor = Color.White;
        public static Color TabHeaderMouseMoveBackColor = Color.FromArgb(235, 235, 235);
        public static Color TabHeaderSplitColor = Color.FromArgb(200, 200, 200);

        public static Color QuoteDgvTitleBackColor = Color.FromArgb(230, 230, 230);
        public static Color QuoteDgvTitleForeColor = Color.FromArgb(51, 51, 51);
        public static Color QuoteDgvGridColor = Color.FromArgb(210, 210, 210);
        public static Color QuoteDgvRowSelectBackColor = Color.FromArgb(200, 220, 240);
        public static Color QutoF2HoldDetailBackColor = Color.FromArgb(245, 245, 245);
        public static Color QutoShowDialogInfoForColor = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// Dialog and trade-panel title colors reuse the button blue (0, 102, 204).
        /// </summary>
        public static Color ShowDialogTopColor = Color.FromArgb(0, 102, 204);
        public static Color ShowDialogContentColor = Color.FromArgb(250, 250, 250);

        public static Color TradeControlBackColor = Color.FromArgb(245, 245, 245);
        public static Color TradeControlTopColor = Color.FromArgb(0, 102, 204);
        public static Color TradeTipBorderColor = Color.FromArgb(170, 170, 170);
        public static Color TradeTipControlBackColor = Color.FromArgb(255, 255, 225);
        public static Color TradeTipFontColor = Color.FromArgb(51, 51, 51);
    }
}
