using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// 自绘边框颜色、可限制输入字符类型的文本框
    /// </summary>
    public class MyTextBox : TextBox
    {
        private Color borderColor = SystemColors.ActiveBorder;
        private DataType dataType = DataType.All;
        private Padding textMargin = new Padding(1);

        /// <summary>
        /// 边框颜色（BorderStyle为FixedSingle时）
        /// </summary>
        [Browsable(true), Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 允许输入的字符类型
        /// </summary>
        [Browsable(true), DefaultValue(DataType.All), Description("允许输入的字符类型")]
        public DataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// 文字与左右边框的距离
        /// </summary>
        [Browsable(true), Description("文字与左右边框的距离")]
        public Padding TextMargin
        {
            get { return textMargin; }
            set
            {
                textMargin = value;
                if (IsHandleCreated)
                {
                    NativeMethods.SetTextMargins(Handle, textMargin.Left, textMargin.Right);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NativeMethods.SetTextMargins(Handle, textMargin.Left, textMargin.Right);
        }

        /// <summary>
        /// 字符是否符合DataType
        /// </summary>
        private bool IsAllowed(char c)
        {
            if (char.IsControl(c))
            {
                return true;
            }
            switch (dataType)
            {
                case DataType.Onlynum:
                case DataType.Uinteger:
                    return char.IsDigit(c);
                case DataType.Integer:
                    // 小数：数字、一个小数点、开头的负号
                    if (char.IsDigit(c))
                    {
                        return true;
                    }
                    string rest = Text.Remove(SelectionStart, SelectionLength);
                    if (c == '.')
                    {
                        return rest.IndexOf('.') < 0;
                    }
                    if (c == '-')
                    {
                        return SelectionStart == 0 && rest.IndexOf('-') < 0;
                    }
                    return false;
                default:
                    return true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!IsAllowed(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == NativeMethods.WM_PAINT || m.Msg == NativeMethods.WM_NCPAINT) && BorderStyle == BorderStyle.FixedSingle && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    ControlPaint.DrawBorder(g, ClientRectangle, borderColor, ButtonBorderStyle.Solid);
                }
            }
        }
    }
}
