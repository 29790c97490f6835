/*
 * Scales layout coordinates, sizes and images from a 1920×1020 design surface to the primary
 * screen. InitScaleValue stores the width and height ratios in shared static fields, and every
 * Resize method multiplies by them, rounds to the nearest integer and raises a zero result to 1.
 * Until InitScaleValue runs, both ratios are 0, so each method returns its input unchanged;
 * ResizeImage still returns a new bitmap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYSCommon.Library
{
    public class ControlLayout
    {
        /// <summary>
        /// Ratio of screen width to standardWidth. A value of 0 means InitScaleValue has not run
        /// yet, and it turns scaling off.
        /// </summary>
        public static float controlScaleX = 0;

        public static float controlScaleY = 0;

        /// <summary>
        /// 设置该控件及其当前子控件尺寸状态常见坐标的基准宽度为小版面的宽度
        /// </summary>
        public static float standardWidth = 1920;

        /// <summary>
        /// 设置该控件及其当前子控件尺寸状态常见坐标的基准高度为小版面的高度
        /// </summary>
        public static float standardHeight = 1020;

        /// <summary>
        /// 在使用该类调整界面大小时（例如代理：ResizeX(int x) 方法类似）。在此之前，先调用InitScaleValue()初始比例系数
        /// </summary>
        public static void InitScaleValue()
        {
            Rectangle ScreenRect = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // This is float division because standardWidth is a float. For example, a
            // 1280-pixel-wide screen gives 1280 / 1920 ≈ 0.667.
            controlScaleX = ScreenRect.Width / standardWidth ;
            controlScaleY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / standardHeight;
        }

        public static Rectangle ResizeLayout(Rectangle rec)
        {
            if (controlScaleX == 0 || controlScaleY==0)
            {
                return rec;
            }

            // Only values above 1 are scaled, so 0, 1 and negative offsets keep their design
            // value. Adding 0.5 before the truncating cast rounds to the nearest integer: X = 100
            // at ratio 0.667 gives 67.2, which is stored as 67.
            if (rec.X > 1)
            {
                rec.X = (int)(rec.X * ControlLayout.controlScaleX + 0.5);
                // A small ratio can round a positive value down to 0. For example, 2 × 0.2 + 0.5 =
                // 0.9 truncates to 0, so the value is forced back to 1.
                if (rec.X==0)
                {
                    rec.X = 1;
                }
            }

            if (rec.Y > 1)
            {
                rec.Y = (int)(rec.Y * ControlLayout.controlScaleY + 0.5);
                if (rec.Y == 0)
                {
                    rec.Y = 1;
                }
            }

            if (rec.Width > 1)
            {
                rec.Width = (int)(rec.Width * ControlLayout.controlScaleX + 0.5);
                if (rec.Width == 0)
                {
                    rec.Width = 1;
                }
            }

            if (rec.Height > 1)
            {
                rec.Height = (int)(rec.Height * ControlLayout.controlScaleY + 0.5);
                if (rec.Height == 0)
                {
                    rec.Height = 1;
                }
            }

            return rec;
        }

        public static int ResizeX(int x)
        {
            // Unlike ResizeLayout, this scales every positive value, including 1. Zero and
            // negative values pass through unchanged.
            if (controlScaleX == 0 || x <= 0)
            {
                return x;
            }

            int xx = (int)(x * ControlLayout.controlScaleX + 0.5);
            if (xx == 0)
            {
                xx = 1;
            }

            return xx;
        }

        public static int ResizelY(int y)
        {
            if (controlScaleY == 0 || y <= 0)
            {
                return y;
            }

            int yy = (int)(y * ControlLayout.controlScaleY + 0.5);
            if (yy == 0)
            {
                yy = 1;
            }

            return yy;
        }

        public static int ResizeWidth(int width)
        {
            if (controlScaleX == 0 || width <= 0)
            {
                return width;
            }

            int widths = (int)(width * ControlLayout.controlScaleX + 0.5);
            if (widths == 0)
            {
                widths = 1;
            }

            return widths;
        }

        public static int ResizelHeight(int height)
        {
            // Heights of 1 or less pass through unscaled, which matches ResizeLayout rather than
            // ResizeWidth.
            if (controlScaleY == 0 || height <= 1)
            {
                return height;
            }

            int heights = (int)(height * ControlLayout.controlScaleY + 0.5);
            if (heights == 0)
            {
                heights = 1;
            }

            return heights;
        }

        public static Image ResizeImage(Image image)
        {
            if (image == null)
            {
                return image;
            }

            // Width and height are scaled separately, so a screen with a different aspect ratio
            // stretches the image. The caller owns the new Bitmap, and the source image is left as
            // it was.
            int width = ResizeWidth(image.Width);
            int height = ResizelHeight(image.Height);
            Bitmap bm = new Bitmap(image, new Size(width, height));
            return bm;
        }

    }
}
