/*
 * Shared static fonts of 14, 16 and 18 pixels in the 宋体 face. The fields are public and writable,
 * and readers get whichever Font is assigned at the moment they read.
 */
using System.Drawing;

namespace BillView.Library
{
    /// <summary>
    /// 仓单界面字体：BillForm.SetFont 按屏幕分辨率重新赋值，各视图读取。
    /// </summary>
    public class BillFont
    {
        public static Font FourTeenFont = new Font("宋体", 14, GraphicsUnit.Pixel);
        public static Font SixTeenFont = new Font("宋体", 16, GraphicsUnit.Pixel);
        public static Font EighteenFont = new Font("宋体", 18, GraphicsUnit.Pixel);
    }
}
