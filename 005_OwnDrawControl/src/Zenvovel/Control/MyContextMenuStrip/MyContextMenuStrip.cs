using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyContextMenuStrip
{
    /// <summary>
    /// 自绘右键菜单：边框、鼠标经过背景、选中标记、分隔线、左边的图标（Logo）条都可设置颜色
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        private Color borderColor = SystemColors.ControlDark;
        private bool isDrawLogo = false;
        private bool isSelectedFlag = true;
        private int leftPadding = 20;
        private Color mouseOverColor = Color.FromArgb(229, 243, 255);
        private Color selectedColor = Color.FromArgb(13, 103, 242);
        private Color splitColor = SystemColors.ControlDark;
        private Padding splitPadding = new Padding(0);

        public MyContextMenuStrip()
        {
            this.Renderer = new MyContextMenuStripRenderer(this);
        }

        public MyContextMenuStrip(IContainer container)
            : base(container)
        {
            this.Renderer = new MyContextMenuStripRenderer(this);
        }

        [Browsable(true), Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [Browsable(true), Description("是否画左边的图标（Logo）条")]
        public bool IsDrawLogo
        {
            get { return isDrawLogo; }
            set { isDrawLogo = value; Invalidate(); }
        }

        [Browsable(true), Description("鼠标经过的菜单项左边是否画选中标记")]
        public bool IsSelectedFlag
        {
            get { return isSelectedFlag; }
            set { isSelectedFlag = value; Invalidate(); }
        }

        [Browsable(true), Description("菜单文字左边的空白宽度")]
        public int LeftPadding
        {
            get { return leftPadding; }
            set
            {
                leftPadding = value;
                foreach (ToolStripItem item in Items)
                {
                    item.Padding = new Padding(value, item.Padding.Top, item.Padding.Right, item.Padding.Bottom);
                }
                Invalidate();
            }
        }

        [Browsable(true), Description("鼠标经过菜单项的背景色")]
        public Color MouseOverColor
        {
            get { return mouseOverColor; }
            set { mouseOverColor = value; Invalidate(); }
        }

        [Browsable(true), Description("选中标记和图标条的颜色")]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; Invalidate(); }
        }

        [Browsable(true), Description("分隔线颜色")]
        public Color SplitColor
        {
            get { return splitColor; }
            set { splitColor = value; Invalidate(); }
        }

        [Browsable(true), Description("分隔线的边距")]
        public Padding SplitPadding
        {
            get { return splitPadding; }
            set { splitPadding = value; Invalidate(); }
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            e.Item.Padding = new Padding(leftPadding, e.Item.Padding.Top, e.Item.Padding.Right, e.Item.Padding.Bottom);
        }

        /// <summary>
        /// 菜单的绘制
        /// </summary>
        private class MyContextMenuStripRenderer : ToolStripProfessionalRenderer
        {
            private MyContextMenuStrip menu;

            public MyContextMenuStripRenderer(MyContextMenuStrip menu)
            {
                this.menu = menu;
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                using (Pen pen = new Pen(menu.BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                }
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                if (!menu.IsDrawLogo)
                {
                    return;
                }
                Rectangle rect = e.AffectedBounds;
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, menu.SelectedColor, Color.FromArgb(60, menu.SelectedColor), LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                Rectangle rect = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height);
                if (e.Item.Selected && e.Item.Enabled)
                {
                    using (SolidBrush brush = new SolidBrush(menu.MouseOverColor))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                    if (menu.IsSelectedFlag)
                    {
                        using (SolidBrush flag = new SolidBrush(menu.SelectedColor))
                        {
                            e.Graphics.FillRectangle(flag, new Rectangle(rect.X, rect.Y + 2, 3, rect.Height - 4));
                        }
                    }
                }
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                int y = e.Item.Height / 2;
                using (Pen pen = new Pen(menu.SplitColor))
                {
                    e.Graphics.DrawLine(pen, menu.SplitPadding.Left, y, e.Item.Width - menu.SplitPadding.Right, y);
                }
            }
        }
    }
}
