/*
 * Shared static layout state for the trade views: fonts, scale factors, and helpers that place or
 * resize controls from rectangles stored under control names. The SetSubControl methods walk a
 * control's children and recurse into descendants, matching each child by its Name against a
 * name-to-rectangle dictionary. ResizeImage scales images by ControlLayout.controlScaleX times
 * queryFontScaleX, so ControlLayout's scale must be set first for images to change size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYSCommon.Library;

namespace IntspotTradeView.Library
{
    static class FormStyleConfig
    {
        internal static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();
        internal static int commodityIDWidth;

        /// <summary>
        /// 查询界面字体
        /// </summary>
        public static Font HQFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);
        public static Font QueryFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, 134);
        public static Font FirmFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, 134);
        public static Font TitleFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, 134);

        /// <summary>
        /// 英文字体
        /// </summary>
        public static Font ArialFont = new Font("Arial", 11f);

        /// <summary>
        /// 查询界面字体缩放倍数
        /// </summary>
        public static float queryFontScaleX = 1f;

        /// <summary>
        /// 行情界面列表字体缩放倍数
        /// </summary>
        public static float firmFontScaleY = 1f;
        public static float firmFontScaleX = 1f;

        /// <summary>
        /// Applies the rectangle exactly, with no scaling; a null control is ignored.
        /// </summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect)
        {
            if (control == null)
            {
                return;
            }
            control.Location = new Point(rect.X, rect.Y);
            control.Width = rect.Width;
            control.Height = rect.Height;
        }
        /// <summary>
        /// Scales the control's current bounds, so calling it twice compounds the scale. Casting
        /// truncates: X of 15 with scaleX 1.5 gives 22, not 23.
        /// </summary>
        internal static void ResetControlLocationAndSizeY(Control control, float scaleX, float scaleY)
        {
            if (control == null)
            {
                return;
            }
            control.Location = new Point((int)(control.Location.X * scaleX), (int)(control.Location.Y * scaleY));
            control.Width = (int)(control.Width * scaleX);
            control.Height = (int)(control.Height * scaleY);
        }

        /// <summary>
        /// Scales the stored rectangle rather than the current bounds, so repeated calls with the
        /// same scale give the same result. A rect width of 100 with scale 1.25 gives 125.
        /// </summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect, float reSetScale)
        {
            if (control == null)
            {
                return;
            }
            control.Location = new Point((int)(rect.X * reSetScale), (int)(rect.Y * reSetScale));
            control.Width = (int)(rect.Width * reSetScale);
            control.Height = (int)(rect.Height * reSetScale);
        }

        /// <summary>
        /// Only direct children named in data have their Y scaled; X is kept. Each child's own
        /// descendants are then reset to their stored rectangles without scaling. control and data
        /// must be non-null, since HasChildren and ContainsKey are called on them directly.
        /// </summary>
        internal static void SetSubControlY(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren == true)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name) == true)
                        {
                            subControl.Location = new Point(subControl.Location.X, (int)(subControl.Location.Y * reSetScale));
                        }
                        SetSubControlSize(subControl, data);
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as SetSubControlY, but it scales the Height of direct children found in data;
        /// deeper descendants get unscaled stored rectangles.
        /// </summary>
        internal static void SetSubControlHeight(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren == true)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name) == true)
                        {
                            subControl.Height = (int)(subControl.Height * reSetScale);
                        }

                        SetSubControlSize(subControl, data);
                    }
                }
            }
        }

        /// <summary>
        /// Same walk again, scaling only the Width of direct children found in data.
        /// </summary>
        internal static void SetSubControlWidth(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren == true)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name) == true)
                        {
                            subControl.Width = (int)(subControl.Width * reSetScale);
                        }
                        SetSubControlSize(subControl, data);
                    }
                }
            }
        }

        /// <summary>
        /// Every descendant at any depth whose Name is a key in data gets that rectangle. The walk
        /// continues into a child whether or not it matched, and controls sharing a name all
        /// receive the same rectangle.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data)
        {
            if (control.HasChildren == true)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name) == true)
                        {
                            SetControlLocationAndSize(subControl, data[subControl.Name]);
                        }

                        SetSubControlSize(subControl, data);
                    }
                }
            }
        }

        /// <summary>
        /// The scaled counterpart of the walk above: each matched descendant gets its stored
        /// rectangle multiplied by reSetScale, and the scale is passed down the recursion.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data, float reSetScale)
        {
            if (control.HasChildren == true)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name) == true)
                        {
                            SetControlLocationAndSize(subControl, data[subControl.Name], reSetScale);
                        }
                        SetSubControlSize(subControl, data, reSetScale);
                    }
                }
            }
        }

        #region 业务函数

        /// <summary>
        /// 计算控件的跟真是Y坐标
        /// </summary>
        /// <param name="control"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static int CalculateY(Control control, int height)
        {
            // Returns the Y at which a box of the given height is centred on the control, using
            // integer division. For a control at Y 100 with Height 20 and a height of 31, (31 -
            // 20) / 2 = 5, so the result is 95.
            return control.Location.Y - (height - control.Height) / 2;
        }

        public static int CalculateWidth(string str, Font font, Graphics graphic)
        {
            // MeasureString returns a float width, and the cast truncates it toward zero.
            return (int)graphic.MeasureString(str, font).Width;
        }

        public static Image ResizeImage(Image image)
        {
            // Before ControlLayout.InitScaleValue the scale is 0: the image is kept, as ControlLayout does.
            if (image == null || ControlLayout.controlScaleX == 0)
            {
                return image;
            }

            // Adding 0.5 before the cast rounds positive sizes to the nearest pixel. A 15-pixel
            // side with controlScaleX 1.25 and queryFontScaleX 1 gives 18.75 + 0.5 = 19.25, so 19.
            // The result is a new Bitmap, and the input image is not changed.
            int w = (int)(image.Width * ControlLayout.controlScaleX * queryFontScaleX + 0.5f);
            int h = (int)(image.Height * ControlLayout.controlScaleX * queryFontScaleX + 0.5f);
            Bitmap bitmap = new Bitmap(image, new System.Drawing.Size(w, h));
            return bitmap;
        }

        public static Image ResizeImage(Image image,double f)
        {
            // Before ControlLayout.InitScaleValue the scale is 0: the image is kept, as ControlLayout does.
            if (image == null || ControlLayout.controlScaleX == 0)
            {
                return image;
            }

            // f is an extra factor on top of the two scales, and because f is a double the product
            // is computed in double. With a 20-pixel side, both scales at 1 and f of 0.5, the
            // result is 10.
            int w = (int)(image.Width * ControlLayout.controlScaleX * queryFontScaleX * f + 0.5f);
            int h = (int)(image.Height * ControlLayout.controlScaleX * queryFontScaleX * f + 0.5f);
            Bitmap bitmap = new Bitmap(image, new System.Drawing.Size(w,h));
            return bitmap;
        }

        #endregion

    }
}
