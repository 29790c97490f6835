using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control
{
    /// <summary>
    /// 上下按钮（NumericUpDown的微调按钮、TabControl的翻页按钮）的绘制参数
    /// </summary>
    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        private bool mouseOver;
        private bool mousePress;
        private bool mouseInUpButton;

        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, bool mouseOver, bool mousePress, bool mouseInUpButton)
            : base(graphics, clipRect)
        {
            this.mouseOver = mouseOver;
            this.mousePress = mousePress;
            this.mouseInUpButton = mouseInUpButton;
        }

        /// <summary>
        /// 鼠标是否在按钮上
        /// </summary>
        public bool MouseOver
        {
            get { return mouseOver; }
        }

        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        public bool MousePress
        {
            get { return mousePress; }
        }

        /// <summary>
        /// 鼠标是否在上（左）按钮上
        /// </summary>
        public bool MouseInUpButton
        {
            get { return mouseInUpButton; }
        }
    }
}
