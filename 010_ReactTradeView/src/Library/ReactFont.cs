/*
 * Shared static fonts in one typeface at pixel sizes from 12 to 22, created once when the class is
 * first used.
 */
using System.Drawing;

namespace ReactTradeView.Library
{
    public class ReactFont
    {
        public static Font TwelveFont = new Font("宋体", 12, GraphicsUnit.Pixel);
        public static Font FourTeenFont = new Font("宋体", 14, GraphicsUnit.Pixel);
        public static Font SixTeenFont = new Font("宋体", 16, GraphicsUnit.Pixel);
        public static Font EighteenFont = new Font("宋体", 18, GraphicsUnit.Pixel);
        public static Font TwentyTwoFont = new Font("宋体", 22, GraphicsUnit.Pixel);
    }
}
