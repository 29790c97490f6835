using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// 控件背景、按钮的绘图帮助类
    /// </summary>
    public static class RenderHelper
    {
        /// <summary>
        /// 在颜色的各分量上加上偏移量（结果限制在0~255）
        /// </summary>
        /// <param name="colorBase">基础颜色</param>
        /// <param name="a">透明度偏移</param>
        /// <param name="r">红色偏移</param>
        /// <param name="g">绿色偏移</param>
        /// <param name="b">蓝色偏移</param>
        /// <returns>新颜色</returns>
        public static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            return Color.FromArgb(Clamp(colorBase.A + a), Clamp(colorBase.R + r), Clamp(colorBase.G + g), Clamp(colorBase.B + b));
        }

        private static int Clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        /// <summary>
        /// Win7样式的背景：上部从浅色渐变到基础色（到basePosition处），下部从基础色渐变到稍深的颜色；
        /// 可选玻璃高光和内外边框。FlatStyle.Flat时只填充基础色。
        /// </summary>
        public static void RenderBackgroundInternalWin7(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode, FlatStyle flatStyle)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, true))
            {
                if (flatStyle == FlatStyle.Flat)
                {
                    using (SolidBrush brush = new SolidBrush(baseColor))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
                    {
                        ColorBlend blend = new ColorBlend();
                        blend.Colors = new Color[] { GetColor(baseColor, 0, 35, 24, 9), GetColor(baseColor, 0, 13, 8, 3), baseColor, GetColor(baseColor, 0, -20, -14, -8) };
                        blend.Positions = new float[] { 0.0f, basePosition, basePosition + 0.05f > 1 ? 1 : basePosition + 0.05f, 1.0f };
                        if (blend.Positions[2] <= blend.Positions[1])
                        {
                            blend.Positions[2] = blend.Positions[1];
                        }
                        brush.InterpolationColors = blend;
                        g.FillPath(brush, path);
                    }
                }
                if (drawGlass && rect.Height > 2)
                {
                    Rectangle glassRect = new Rectangle(rect.X, rect.Y, rect.Width, (int)(rect.Height * basePosition));
                    if (glassRect.Height > 0)
                    {
                        using (SolidBrush glass = new SolidBrush(Color.FromArgb(60, Color.White)))
                        {
                            g.FillRectangle(glass, glassRect);
                        }
                    }
                }
                if (drawBorder)
                {
                    using (Pen pen = new Pen(borderColor))
                    {
                        g.DrawPath(pen, path);
                    }
                    Rectangle inner = rect;
                    inner.Inflate(-1, -1);
                    if (inner.Width > 0 && inner.Height > 0)
                    {
                        using (GraphicsPath innerPath = GraphicsPathHelper.CreatePath(inner, roundWidth, style, true))
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawPath(pen, innerPath);
                        }
                    }
                }
            }
            g.SmoothingMode = oldMode;
        }

        /// <summary>
        /// Win8（扁平）样式的按钮：先用控件背景色铺底，上下padValue的条带用父控件背景色，
        /// 按钮区域填充基础色，需要时画边框。
        /// </summary>
        public static void DrawFlatStyleWin8(int padValue, Graphics g, Rectangle rect, Color baseColor, Color parentBackColor, Color borderColor, Color backColor, RoundStyle style, int roundWidth, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            Rectangle full = rect;
            full.Inflate(0, padValue);
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, full);
            }
            if (padValue > 0)
            {
                using (SolidBrush brush = new SolidBrush(parentBackColor))
                {
                    g.FillRectangle(brush, new Rectangle(full.X, full.Y, full.Width, padValue));
                    g.FillRectangle(brush, new Rectangle(full.X, rect.Bottom, full.Width, padValue));
                }
            }
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, true))
            {
                using (SolidBrush brush = new SolidBrush(baseColor))
                {
                    g.FillPath(brush, path);
                }
                if (drawGlass)
                {
                    Rectangle glassRect = new Rectangle(rect.X, rect.Y, rect.Width, (int)(rect.Height * basePosition));
                    if (glassRect.Height > 0)
                    {
                        using (LinearGradientBrush glass = new LinearGradientBrush(glassRect, Color.FromArgb(80, Color.White), Color.FromArgb(10, Color.White), mode))
                        {
                            g.FillRectangle(glass, glassRect);
                        }
                    }
                }
                if (drawBorder)
                {
                    using (Pen pen = new Pen(borderColor))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }
    }
}
