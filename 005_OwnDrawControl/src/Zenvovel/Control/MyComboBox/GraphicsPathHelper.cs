/*
 * Builds a closed GraphicsPath around a rectangle with a chosen set of corners rounded, for
 * controls that fill or outline that shape. Each RoundStyle case adds corner arcs and straight
 * lines in order, GraphicsPath joins each new segment to the end of the previous one, and
 * CloseFigure adds the last edge back to the start. The caller owns the returned path and disposes
 * it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// 绘图的帮助类
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 绘制控件圆角
        /// </summary>
        /// <param name="rect">绘制的范围</param>
        /// <param name="radius">圆角幅度</param>
        /// <param name="style">圆角样式</param>
        /// <param name="correction">修正</param>
        /// <returns>绘制所需路径</returns>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // With correction on, the right and bottom edges move in by one pixel, so a pen
            // outline stays on the pixels inside rect, whose Right and Bottom lie just past its
            // last pixel. Example: rect (0, 0, 100, 30) with radius 8 starts the top-right arc box
            // at x 91 instead of 92.
            int cy = correction ? 1 : 0;
            // An enum value matched by no case leaves the path empty before CloseFigure.
            switch (style)
            {
                case RoundStyle.None:
                    path.AddRectangle(rect);
                    break;

                case RoundStyle.All:
                    // radius is the width and height of each arc's bounding box, so the visible
                    // corner radius is half of it; the arcs start at 180, 270, 0 and 90 degrees,
                    // clockwise on screen, tracing top-left, top-right, bottom-right and
                    // bottom-left in turn.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - cy, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - cy, rect.Bottom - radius - cy, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - cy, radius, radius, 90, 90);
                    break;

                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // Only the left corners are rounded; this line is the square right edge, and
                    // the automatic joins connect it to both arcs.
                    path.AddLine(rect.Right - cy, rect.Y, rect.Right - cy, rect.Bottom - cy);
                    path.AddArc(rect.X, rect.Bottom - radius - cy, radius, radius, 90, 90);
                    break;

                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - cy, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - cy, rect.Bottom - radius - cy, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - cy, rect.X, rect.Y);
                    break;

                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - cy, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - cy, rect.Bottom - cy, rect.X, rect.Bottom - cy);
                    break;

                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - cy, rect.Bottom - radius - cy, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - cy, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - cy, rect.Y);
                    break;

                case RoundStyle.BottomLeft:
                    path.AddArc(rect.X, rect.Bottom - radius - cy, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - cy, rect.Y);
                    path.AddLine(rect.Right - cy, rect.Y, rect.Right - cy, rect.Bottom - cy);
                    break;

                case RoundStyle.BottomRight:
                    path.AddArc(rect.Right - radius - cy, rect.Bottom - radius - cy, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - cy, rect.X, rect.Y);
                    path.AddLine(rect.X, rect.Y, rect.Right - cy, rect.Y);
                    break;
            }

            // CloseFigure adds the closing edge. For Top, this is the edge from the bottom-left
            // corner back up to where the top-left arc begins.
            path.CloseFigure();
            return path;
        }


    }
}
