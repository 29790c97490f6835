/*
 * Holds shared fonts and scale factors, and repositions or resizes WinForms controls. The
 * SetSubControl methods walk a control's children and look each one up by its Name in a
 * name-to-Rectangle dictionary. Depending on the method, they apply the stored rectangle,
 * optionally scaled, or scale one dimension of the child's current bounds. All of them descend
 * further through SetSubControlSize, so deeper descendants receive their stored rectangles.
 * ResizeImage scales bitmaps by ControlLayout.controlScaleX times queryFontScaleX.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SYSCommon.Library;

namespace ESpotHQView.Library
{
    /// <summary>
    /// Form中各个控件样式的初始化定义,并提供样式函数及相关方法
    /// </summary>
    internal static class FormStyleConfig
    {
        /// <summary>
        /// 格式数据库
        /// </summary>
        internal static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// 通用字体
        /// </summary>
        public static Font HQFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

        /// <summary>
        /// 查询控件字体
        /// </summary>
        public static Font QueryFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

        /// <summary>
        /// 表头字体
        /// </summary>
        public static Font FirmFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

        /// <summary>
        /// 标题字体
        /// </summary>
        public static Font TitleFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        public static Font ArialFont = new System.Drawing.Font("Arial", 11F);

        /// <summary>
        /// 代码ID宽度（不带缩放）
        /// </summary>
        internal static int commodityIDWidth = 0;

        /// <summary>
        /// 查询缩放系数(分辨率相关)
        /// </summary>
        public static float queryFontScaleX = 1;

        /// <summary>
        /// 表头缩放系数,(分辨率高度相关)
        /// </summary>
        public static float firmFontScaleY = 1;

        /// <summary>
        /// 表头缩放系数,(分辨率宽度相关)
        /// </summary>
        public static float firmFontScaleX = 1;

        /// <summary>
        /// 设置面板样式
        /// </summary>
        /// <param name="control"></param>
        /// <param name="rect"></param>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect)
        {
            if (control == null)
            {
                return;
            }
            // The rectangle is applied as is, in unscaled pixels; the reSetScale overload is the
            // one that scales it.
            control.Location = new Point(rect.X, rect.Y);
            control.Width = rect.Width;
            control.Height = rect.Height;
        }

        /// <summary>
        /// 根据缩放,重新设置面板LocationY
        /// 例如报价指示，buyPriceLbel， sellPriceLbel的Y也需要重新设置
        /// </summary>
        /// <param name="control"></param>
        /// <param name="scaleX"></param>
        /// <param name="scaleY"></param>
        internal static void ResetControlLocationAndSizeY(Control control, float scaleX, float scaleY)
        {
            if (control == null)
            {
                return;
            }
            // Scales the control's current bounds, so calling it twice compounds the factor; casts
            // truncate, e.g. location (10, 21), width 100 and scale 1.5 give (15, 31) and width
            // 150.
            control.Location = new Point((int)(control.Location.X * scaleX), (int)(control.Location.Y * scaleY));
            control.Width = (int)(control.Width * scaleX);
            control.Height = (int)(control.Height * scaleY);
        }

        /// <summary>
        /// 设置面板样式
        /// </summary>
        /// <param name="control"></param>
        /// <param name="rect"></param>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect, float reSetScale)
        {
            if (control == null)
            {
                return;
            }
            // Both axes use the same factor and truncate, e.g. Rectangle (10, 20, 101, 30) with
            // 1.5 gives location (15, 30), width 151, height 45.
            control.Location = new Point((int)(rect.X * reSetScale), (int)(rect.Y * reSetScale));
            control.Width = (int)(rect.Width * reSetScale);
            control.Height = (int)(rect.Height * reSetScale);
        }


        /// <summary>
        /// 设置某个面板的二级面板的纵坐标
        /// </summary>
        internal static void SetSubControlY(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {

            // Only direct children present in data are rescaled; control and data must be
            // non-null, since both are dereferenced without checks.
            if (control.HasChildren)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name))
                        {
                            // Only Y changes, starting from the child's current position, so
                            // repeated calls compound the factor; X, width and height stay as they
                            // are.
                            subControl.Location = new Point(subControl.Location.X, (int)(subControl.Location.Y * reSetScale));
                        }

                        // Grandchildren and deeper descendants are then set from their unscaled
                        // data rectangles, not scaled by reSetScale.
                        SetSubControlSize(subControl, data);
                    }
                }
            }
        }


        /// <summary>
        /// 设置某个面板的二级面板的高度值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="data"></param>
        internal static void SetSubControlHeight(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name))
                        {
                            // Scales the current height with truncation, e.g. height 25 with 1.2
                            // gives 30 and height 26 gives 31.
                            subControl.Height = (int)(subControl.Height * reSetScale);
                        }

                        SetSubControlSize(subControl, data);
                    }
                }
            }

        }

        /// <summary>
        /// 设置某个面板的二级面板的宽度值
        /// </summary>
        internal static void SetSubControlWidth(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {

            if (control.HasChildren)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name))
                        {
                            // Width is scaled and truncated the same way as height in
                            // SetSubControlHeight; location and height are left untouched.
                            subControl.Width = (int)(subControl.Width * reSetScale);
                        }

                        SetSubControlSize(subControl, data);
                    }
                }
            }

        }


        /// <summary>
        /// 设置某个面板的二级面板
        /// </summary>
        /// <param name="data"></param>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data)
        {
            if (control.HasChildren)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        // A child absent from data keeps its bounds, but the recursion below still
                        // visits its own children, so a match at any depth is applied.
                        if (data.ContainsKey(subControl.Name))
                        {
                            SetControlLocationAndSize(subControl, data[subControl.Name]);
                        }

                        SetSubControlSize(subControl, data);
                    }
                }
            }
        }

        /// <summary>
        /// Same depth-first walk as the overload above, but each matched rectangle is scaled by
        /// reSetScale through the three-argument SetControlLocationAndSize, and the factor is
        /// passed down to every level.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name))
                        {
                            SetControlLocationAndSize(subControl, data[subControl.Name], reSetScale);
                        }

                        SetSubControlSize(subControl, data, reSetScale);
                    }
                }
            }
        }

        /// <summary>
        /// 计算OrderPanel的纵坐标(本体相对于另一个控件居中)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static int CalculateY(Control control, int height)
        {
            // Returns the Y that vertically centres an element of the given height on control;
            // integer division rounds the offset toward zero, e.g. control at Y 100 with height 40
            // and height 61 gives 100 - 21/2 = 90.
            return control.Location.Y - ((height - control.Height) / 2);
        }

        /// <summary>
        /// 计算字符串在显示上的宽度
        /// </summary>
        /// <returns></returns>
        public static int CalculateWidth(string str, Font font, Graphics graphic)
        {
            return (int)(graphic.MeasureString(str, font).Width);
        }


        public static Image ResizeImage(Image image)
        {
            // Before ControlLayout.InitScaleValue the scale is 0: the image is kept, as ControlLayout does.
            if (image == null || ControlLayout.controlScaleX == 0)
            {
                return image;
            }
            // Adding 0.5 before the cast rounds to the nearest pixel, e.g. width 101 with
            // controlScaleX 1.5 and queryFontScaleX 1 gives 151.5 + 0.5, stored as 152.
            int width = (int)(image.Width * ControlLayout.controlScaleX * queryFontScaleX + 0.5);
            int height = (int)(image.Height * ControlLayout.controlScaleX * queryFontScaleX + 0.5);
            // Returns a new Bitmap and leaves the input unchanged; an image small enough that a
            // side rounds to 0 makes the Bitmap constructor throw ArgumentException.
            System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(image, new System.Drawing.Size(width, height));
            return resizedImage;
        }

        public static Image ResizeImage(Image image, double f)
        {
            // Before ControlLayout.InitScaleValue the scale is 0: the image is kept, as ControlLayout does.
            if (image == null || ControlLayout.controlScaleX == 0)
            {
                return image;
            }
            // The extra factor f multiplies both sides before the same rounding, e.g. width 40,
            // combined scale 1 and f 0.5 give 20.
            int width = (int)(image.Width * ControlLayout.controlScaleX * queryFontScaleX * f + 0.5);
            int height = (int)(image.Height * ControlLayout.controlScaleX * queryFontScaleX * f + 0.5);
            System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(image, new System.Drawing.Size(width, height));
            return resizedImage;
        }
    }
}
