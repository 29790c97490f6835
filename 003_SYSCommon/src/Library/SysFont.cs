using System.Drawing;
using System.Drawing.Text;
using SYSCommon.Enum;
using System.Windows.Forms;

namespace SYSCommon.Library
{
    /// <summary>
    /// 功能:处理系统字体
    /// </summary>
    public class SysFont
    {
        /// <summary>
        /// Every GetFont call uses this face until SetFontStyle changes it. Fonts already created
        /// keep their face.
        /// </summary>
        private static string fontName = "宋体";

        /// <summary>
        /// 设置系统默认的字体
        /// </summary>
        /// <param name="fontStyleName">字体样式名称</param>
        public static void SetFontStyle(string fontStyleName)
        {
            fontName = fontStyleName;
        }

        /// <summary>
        /// 根据应用程序设置的字体得到Font
        /// </summary>
        /// <param name="fontSize"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        public static Font GetFont(EFontSize fontSize, Graphics g)
        {
            return GetFont(fontSize, FontStyle.Regular, g);
        }

        /// <summary>
        /// 根据应用程序设置的字体得到Font
        /// </summary>
        /// <param name="fontSize"></param>
        /// <param name="style"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        public static Font GetFont(EFontSize fontSize, FontStyle style, Graphics g)
        {
            float size = 12;

            // The enum value itself is the base size before screen scaling.
            size = ResizeFont((float)fontSize, g);

            // The size is in pixels, so it ignores the system DPI setting. Each call returns a new
            // Font, which the caller must dispose.
            return new Font(fontName, size, style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 根据分辨率设置字体的大小
        /// </summary>
        /// <param name="size"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        private static float ResizeFont(float size, Graphics g)
        {
            float fontSize = size;

            // Scales with the primary screen width against ControlLayout.standardWidth. At 1.5
            // times that width, size 12 becomes 18.
            fontSize = Screen.PrimaryScreen.Bounds.Width / ControlLayout.standardWidth * size;
            // Rounds half up for positive sizes: 12.4 becomes 12 and 12.5 becomes 13.
            fontSize = (int)(fontSize + 0.5);
            return fontSize;
        }
    }
}
