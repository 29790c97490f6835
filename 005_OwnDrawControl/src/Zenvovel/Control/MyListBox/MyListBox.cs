using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace OwnDrawControl.Zenvovel.Control.MyListBox
{
    /// <summary>
    /// 自绘列表框：自己画选项和边框，用自绘垂直滚动条
    /// </summary>
    public class MyListBox : ListBox
    {
        /// <summary>
        /// 所有列表共用的滚动条样式（最后一次设置的ScrollVStyle），筛选下拉框显示时用它
        /// </summary>
        public static MyScrollVStyle scrollStyleStatic;

        /// <summary>
        /// 是否作为组合框的筛选列表使用
        /// </summary>
        public bool isCobBind = false;

        /// <summary>
        /// 垂直滚动条
        /// </summary>
        public MyScrollV.MyScrollV scrollV = new MyScrollV.MyScrollV();

        private Color borderColor = Color.Black;
        private ComboBoxEx bindingCob;
        private MyScrollVStyle scrollVStyle;
        private bool isScrollBinded = false;

        public MyListBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Browsable(true), Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 列表所服务的组合框（作为筛选列表时）
        /// </summary>
        [Browsable(true), Description("列表所服务的组合框")]
        public ComboBoxEx BindingCob
        {
            get { return bindingCob; }
            set { bindingCob = value; isCobBind = value != null; }
        }

        /// <summary>
        /// 垂直滚动条的样式，同时成为共用样式
        /// </summary>
        [Browsable(false)]
        public MyScrollVStyle ScrollVStyle
        {
            get { return scrollVStyle; }
            set
            {
                scrollVStyle = value;
                scrollStyleStatic = value;
                SetScrollVStyle(value);
            }
        }

        /// <summary>
        /// 给滚动条应用样式
        /// </summary>
        public void SetScrollVStyle(MyScrollVStyle style)
        {
            scrollV.SetScrollStyle(style);
        }

        /// <summary>
        /// 内容改变后刷新滚动条和显示
        /// </summary>
        public void RefreshControl()
        {
            scrollV.RefreshScroll();
            Invalidate();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (!isScrollBinded && Parent != null)
            {
                isScrollBinded = true;
                scrollV.Binding(this);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, new Rectangle(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height),
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == NativeMethods.WM_PAINT && BorderStyle == BorderStyle.None && !borderColor.IsEmpty)
            {
                using (Graphics g = CreateGraphics())
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }
    }
}
