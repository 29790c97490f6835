/*
 * Static helpers that vertically center a height on a control and scale a rectangle by the shared
 * scaleX.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ReactTradeView.Library
{
    internal class FormStyleConfig
    {
        //原型尺寸
        internal static float scaleX = 1f;

        internal static int CalculateY(Control control, int height)
        {
            // Example: Y=10, Height=30 and height 20 give 15.
            int y = control.Location.Y + (control.Height - height) / 2;
            return y;
        }

        internal static Rectangle ResizeRect(Rectangle rect)
        {
            Rectangle newrect = new Rectangle();
            newrect.X = (int)(rect.X * scaleX);
            newrect.Y = (int)(rect.Y * scaleX);
            newrect.Width = (int)(rect.Width * scaleX);
            // Height stays unscaled; only X, Y and Width use scaleX.
            newrect.Height = rect.Height;
            return newrect;
        }
    }
}
