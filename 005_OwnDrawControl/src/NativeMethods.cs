using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OwnDrawControl
{
    /// <summary>
    /// user32 calls of the owner-drawn controls. Under Mono a user32 call fails (Mono 6.8 throws
    /// EntryPointNotFoundException), so there each call is answered from the managed control behind
    /// the handle instead.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// 是否运行在Mono上
        /// </summary>
        internal static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public const int WM_PAINT = 0x000F;
        public const int WM_NCPAINT = 0x0085;
        public const int EM_SETMARGINS = 0x00D3;
        public const int EC_LEFTMARGIN = 0x0001;
        public const int EC_RIGHTMARGIN = 0x0002;
        public const int SIF_RANGE = 0x0001;
        public const int SIF_PAGE = 0x0002;
        public const int SIF_POS = 0x0004;
        public const int SIF_ALL = 0x0017;

        public static readonly IntPtr TRUE = new IntPtr(1);

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(Rectangle rect)
            {
                Left = rect.Left;
                Top = rect.Top;
                Right = rect.Right;
                Bottom = rect.Bottom;
            }

            public Rectangle Rect
            {
                get { return Rectangle.FromLTRB(Left, Top, Right, Bottom); }
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;
            public int fErase;
            public RECT rcPaint;
            public int fRestore;
            public int fIncUpdate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] rgbReserved;
        }

        public enum ComboBoxButtonState
        {
            STATE_SYSTEM_NONE = 0,
            STATE_SYSTEM_PRESSED = 0x00000008,
            STATE_SYSTEM_INVISIBLE = 0x00008000
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ComboBoxInfo
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public ComboBoxButtonState stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLINFO
        {
            public int cbSize;
            public int fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRectNative(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll", EntryPoint = "BeginPaint")]
        private static extern IntPtr BeginPaintNative(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll", EntryPoint = "EndPaint")]
        private static extern bool EndPaintNative(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll", EntryPoint = "GetComboBoxInfo")]
        private static extern bool GetComboBoxInfoNative(IntPtr hwndCombo, ref ComboBoxInfo info);

        [DllImport("user32.dll", EntryPoint = "GetScrollInfo")]
        private static extern bool GetScrollInfoNative(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll", EntryPoint = "SetScrollInfo")]
        private static extern int SetScrollInfoNative(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi, bool fRedraw);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageNative(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 窗口在屏幕上的矩形
        /// </summary>
        public static bool GetWindowRect(IntPtr hWnd, ref RECT lpRect)
        {
            if (!IsMono)
            {
                return GetWindowRectNative(hWnd, ref lpRect);
            }
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            Rectangle rect = control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
            lpRect = new RECT(rect);
            return true;
        }

        /// <summary>
        /// 开始绘制。Under Mono the pending paint is first sent to the window procedure (Update):
        /// ComboBoxEx passes that nested WM_PAINT to the base handler, which paints and validates
        /// the window, so the custom drawing that follows lands on top of it.
        /// </summary>
        public static IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps)
        {
            if (!IsMono)
            {
                return BeginPaintNative(hWnd, ref ps);
            }
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control == null)
            {
                return IntPtr.Zero;
            }
            control.Update();
            ps.rcPaint = new RECT(control.ClientRectangle);
            return IntPtr.Zero;
        }

        /// <summary>
        /// 结束绘制
        /// </summary>
        public static bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps)
        {
            if (!IsMono)
            {
                return EndPaintNative(hWnd, ref ps);
            }
            // Nothing was locked by BeginPaint under Mono; the paint rectangle is cleared.
            ps.rcPaint = new RECT();
            return System.Windows.Forms.Control.FromHandle(hWnd) != null;
        }

        /// <summary>
        /// 组合框的按钮、编辑框信息。Under Mono the values come from Mono's own ComboBox
        /// (its button area and its text box).
        /// </summary>
        public static bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info)
        {
            if (!IsMono)
            {
                return GetComboBoxInfoNative(hwndCombo, ref info);
            }
            ComboBox combo = System.Windows.Forms.Control.FromHandle(hwndCombo) as ComboBox;
            if (combo == null)
            {
                return false;
            }
            FieldInfo buttonArea = typeof(ComboBox).GetField("button_area", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo textBox = typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance);
            Rectangle button = buttonArea != null
                ? (Rectangle)buttonArea.GetValue(combo)
                : new Rectangle(combo.Width - SystemInformation.VerticalScrollBarWidth - 2, 2, SystemInformation.VerticalScrollBarWidth, combo.Height - 4);
            info.rcButton = new RECT(button);
            info.rcItem = new RECT(new Rectangle(2, 2, Math.Max(0, button.X - 2), combo.Height - 4));
            info.stateButton = combo.DroppedDown ? ComboBoxButtonState.STATE_SYSTEM_PRESSED : ComboBoxButtonState.STATE_SYSTEM_NONE;
            info.hwndCombo = hwndCombo;
            System.Windows.Forms.Control edit = textBox == null ? null : textBox.GetValue(combo) as System.Windows.Forms.Control;
            info.hwndEdit = (edit != null && edit.Visible && edit.IsHandleCreated) ? edit.Handle : IntPtr.Zero;
            return true;
        }

        /// <summary>
        /// 文本框的垂直滚动信息。Under Mono it is measured from the text box itself: content
        /// height from the last character's position, position from the first one's.
        /// </summary>
        public static bool GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO si)
        {
            if (!IsMono)
            {
                si.cbSize = Marshal.SizeOf(typeof(SCROLLINFO));
                si.fMask = SIF_ALL;
                return GetScrollInfoNative(hwnd, fnBar, ref si);
            }
            TextBoxBase box = System.Windows.Forms.Control.FromHandle(hwnd) as TextBoxBase;
            if (box == null)
            {
                return false;
            }
            int lineHeight = box.Font.Height;
            int top = box.GetPositionFromCharIndex(0).Y;
            int bottom = box.TextLength == 0 ? top : box.GetPositionFromCharIndex(box.TextLength - 1).Y + lineHeight;
            si.nMin = 0;
            si.nMax = bottom - top;
            si.nPage = (uint)box.ClientSize.Height;
            si.nPos = -top;
            return true;
        }

        /// <summary>
        /// 设置文本框的垂直滚动位置。Under Mono the caret is put on the line at the new position;
        /// the caller then scrolls to the caret.
        /// </summary>
        public static int SetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO si, bool redraw)
        {
            if (!IsMono)
            {
                si.cbSize = Marshal.SizeOf(typeof(SCROLLINFO));
                si.fMask = SIF_POS;
                return SetScrollInfoNative(hwnd, fnBar, ref si, redraw);
            }
            TextBoxBase box = System.Windows.Forms.Control.FromHandle(hwnd) as TextBoxBase;
            if (box == null)
            {
                return 0;
            }
            int top = box.GetPositionFromCharIndex(0).Y;
            int index = box.GetCharIndexFromPosition(new Point(1, si.nPos + top));
            box.Select(index, 0);
            return si.nPos;
        }

        /// <summary>
        /// 设置文本框左右文字边距。Mono's text box has no margin setting, so there the value
        /// is not applied and false is returned.
        /// </summary>
        public static bool SetTextMargins(IntPtr hwnd, int left, int right)
        {
            if (IsMono)
            {
                return false;
            }
            SendMessageNative(hwnd, EM_SETMARGINS, new IntPtr(EC_LEFTMARGIN | EC_RIGHTMARGIN), new IntPtr((right << 16) | (left & 0xFFFF)));
            return true;
        }

        /// <summary>
        /// 表格滚动到像素偏移。Mono 6.8's DataGridView stores FirstDisplayedScrollingRowIndex and
        /// HorizontalScrollingOffset without scrolling, so under Mono its own scroll bar handler is called. That handler
        /// stops at the first row from which the rest fill the grid's whole height, the strip under the own horizontal bar
        /// counted, so it is started from the last row, where it does not stop short; the own bars keep the offset in range.
        /// Mono brings a clicked row into view and steps the wheel from its hidden bar's value, which is set to the offset;
        /// the vertical bar's step is nulled, as the own bar scrolls for the wheel before Mono does.
        /// </summary>
        public static void ScrollGrid(DataGridView dgv, bool vertical, int offset)
        {
            if (IsMono)
            {
                ScrollBar bar = (ScrollBar)typeof(DataGridView).GetField(vertical ? "verticalScrollBar" : "horizontalScrollBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dgv);
                if (vertical)
                {
                    typeof(DataGridView).GetField("first_row_index", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dgv, Math.Max(0, dgv.Rows.Count - 1));
                    bar.SmallChange = 0;
                }
                // Mono shows whole columns from the one at the offset (hidden ones counted), so a horizontal
                // offset is rounded up to a column's start, as rows are; else the last column is never reached.
                int left = 0, shown = 0;
                for (int i = 0; !vertical && shown < offset && i < dgv.Columns.Count; i++)
                {
                    left += dgv.Columns[i].Width;
                    shown += dgv.Columns[i].Visible ? dgv.Columns[i].Width : 0;
                }
                typeof(DataGridView).GetMethod(vertical ? "OnVScrollBarScroll" : "OnHScrollBarScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dgv, new object[] { dgv, new ScrollEventArgs(ScrollEventType.ThumbPosition, vertical ? offset : left, vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll) });
                int value = vertical ? dgv.VerticalScrollingOffset : dgv.HorizontalScrollingOffset;
                bar.Maximum = Math.Max(bar.Maximum, value);
                bar.Value = value;
            }
        }

        /// <summary>
        /// 表格显示的第一行（列）。Mono 6.8's FirstDisplayedScrollingRowIndex returns the value last set, not the row that the
        /// grid shows after keys, a resize or a new binding moved it, so under Mono the grid's own field is read.
        /// </summary>
        public static int FirstShown(DataGridView dgv, bool vertical)
        {
            if (!IsMono)
            {
                return vertical ? dgv.FirstDisplayedScrollingRowIndex : dgv.FirstDisplayedScrollingColumnIndex;
            }
            return (int)typeof(DataGridView).GetField(vertical ? "first_row_index" : "first_col_index", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dgv);
        }

        /// <summary>
        /// 表格Resize时保持滚动位置。Mono's DataGridView.OnResize raises Resize and then scrolls the grid to the values
        /// of its own hidden scroll bars, which ScrollGrid does not move, so from Resize the grid is scrolled and the bars
        /// are set. The row and column shown first stay, but no further than the first from which all the rest fit beside
        /// the own bars (barWidth, barHeight): a grown grid shows its first column, or its last row at the bottom.
        /// </summary>
        public static void KeepGridScroll(DataGridView dgv, int barWidth, int barHeight)
        {
            if (IsMono)
            {
                ScrollGrid(dgv, true, KeptOffset(FirstShown(dgv, true), dgv.ClientSize.Height - (dgv.ColumnHeadersVisible ? dgv.ColumnHeadersHeight : 0) - barHeight,
                    dgv.Rows.Count, i => dgv.Rows[i].Visible ? dgv.Rows[i].Height : 0));
                ScrollGrid(dgv, false, KeptOffset(FirstShown(dgv, false), dgv.ClientSize.Width - (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) - barWidth,
                    dgv.Columns.Count, i => dgv.Columns[i].Visible ? dgv.Columns[i].Width : 0));
            }
        }

        /// <summary>
        /// 保持的滚动偏移：第first个之前的显示尺寸之和，first不超过其后都能放进space的第一个
        /// </summary>
        private static int KeptOffset(int first, int space, int count, Func<int, int> shown)
        {
            int start = count;
            while (start > 0 && shown(start - 1) <= space)
            {
                space -= shown(--start);
            }
            int offset = 0;
            for (int i = 0; i < Math.Min(first, start); i++)
            {
                offset += shown(i);
            }
            return offset;
        }
    }
}
