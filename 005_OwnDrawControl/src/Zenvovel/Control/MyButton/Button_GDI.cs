using System.Drawing;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 按钮绘图的帮助类
    /// </summary>
    public static class Button_GDI
    {
        /// <summary>
        /// 圆角矩形路径，radius为圆角半径（圆弧外接正方形边长为2*radius）
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="radius">圆角半径</param>
        /// <returns>路径</returns>
        public static GraphicsPath GetRoundRectangle(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = radius * 2;
            // The path stays one pixel inside the right and bottom edges so that a one-pixel pen
            // drawn on it is not clipped.
            if (diameter <= 0)
            {
                path.AddRectangle(new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                return path;
            }
            path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
            path.AddArc(rect.Right - diameter - 1, rect.Y, diameter, diameter, 270, 90);
            path.AddArc(rect.Right - diameter - 1, rect.Bottom - diameter - 1, diameter, diameter, 0, 90);
            path.AddArc(rect.X, rect.Bottom - diameter - 1, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
