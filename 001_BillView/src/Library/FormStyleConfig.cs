using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BillView.Library
{
    /// <summary>
    /// Shared layout state and helpers that place controls at the rectangles of BillView.xml.
    /// </summary>
    static class FormStyleConfig
    {
        /// <summary>
        /// Maps a layout key to the rectangles for each control, keyed by control Name.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// Places the control at the stored rectangle scaled by scaleX (X, Width) and scaleY (Y,
        /// Height); the int casts truncate.
        /// </summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect, float scaleX, float scaleY)
        {
            if (control == null)
            {
                return;
            }
            control.Location = new Point((int)(rect.X * scaleX), (int)(rect.Y * scaleY));
            control.Width = (int)(rect.Width * scaleX);
            control.Height = (int)(rect.Height * scaleY);
        }

        /// <summary>
        /// Walks the whole tree depth first and applies the scaled stored rectangle to every control
        /// whose Name is a key; unmatched controls keep their bounds but their children are still
        /// visited.
        /// </summary>
        internal static void SetSubControlSize(Control control, Dictionary<string, Rectangle> data, float scaleX, float scaleY)
        {
            if (control.HasChildren == true)
            {
                foreach (Control subControl in control.Controls)
                {
                    if (subControl != null)
                    {
                        if (data.ContainsKey(subControl.Name) == true)
                        {
                            SetControlLocationAndSize(subControl, data[subControl.Name], scaleX, scaleY);
                        }
                        SetSubControlSize(subControl, data, scaleX, scaleY);
                    }
                }
            }
        }

        /// <summary>
        /// 计算控件的跟真是Y坐标
        /// </summary>
        public static int CalculateY(Control control, int height)
        {
            // Shifts Y up by half the extra height so a box of the given height is centred on the
            // control; a 20-high control at Y 100 with height 30 gives 95.
            return control.Location.Y - (height - control.Height) / 2;
        }
    }
}
