using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 自绘表格：列头边框用ColumnBorderColor，滚动用自绘滚动条（原生滚动条关闭）
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        private Color columnBorderColor = Color.White;
        private bool isScrollHVisible = true;
        private MyScrollVStyle scrollVStyle;
        private MyScrollHStyle scrollHStyle;
        private bool isScrollBinded = false;

        /// <summary>
        /// 垂直滚动条
        /// </summary>
        public MyScrollV.MyScrollV scrollV = new MyScrollV.MyScrollV();

        /// <summary>
        /// 水平滚动条
        /// </summary>
        public MyScrollH.MyScrollH scrollH = new MyScrollH.MyScrollH();

        public MyDataGridView()
        {
            this.DoubleBuffered = true;
            this.ScrollBars = ScrollBars.None;
            scrollH.pairScrollV = scrollV;
        }

        /// <summary>
        /// 列头的边框颜色
        /// </summary>
        [Browsable(true), Description("列头的边框颜色")]
        public Color ColumnBorderColor
        {
            get { return columnBorderColor; }
            set { columnBorderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 列宽超出时是否显示水平滚动条
        /// </summary>
        [Browsable(true), DefaultValue(true), Description("列宽超出时是否显示水平滚动条")]
        public bool IsScrollHVisible
        {
            get { return isScrollHVisible; }
            set
            {
                isScrollHVisible = value;
                scrollH.isAllowed = value;
                scrollH.Visible = false;
                scrollH.RefreshScroll();
            }
        }

        /// <summary>
        /// 垂直滚动条的样式
        /// </summary>
        [Browsable(false)]
        public MyScrollVStyle ScrollVStyle
        {
            get { return scrollVStyle; }
            set { scrollVStyle = value; scrollV.SetScrollStyle(value); }
        }

        /// <summary>
        /// 水平滚动条的样式
        /// </summary>
        [Browsable(false)]
        public MyScrollHStyle ScrollHStyle
        {
            get { return scrollHStyle; }
            set { scrollHStyle = value; scrollH.SetScrollStyle(value); }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (!isScrollBinded && Parent != null)
            {
                isScrollBinded = true;
                scrollV.Binding(this);
                scrollH.Binding(this);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            scrollV.RefreshScroll();
            scrollH.RefreshScroll();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // An image cell without an image (DBNull from its DataTable) paints empty, as on .NET;
            // Mono would try to convert DBNull to Image while painting and end the program.
            if (!e.FormattingApplied && e.Value is DBNull && e.DesiredType == typeof(Image))
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1)
            {
                return;
            }
            // Column headers: everything but the border is painted as usual, then the border
            // lines in ColumnBorderColor.
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.Border);
            using (Pen pen = new Pen(columnBorderColor))
            {
                Rectangle r = e.CellBounds;
                e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            e.Handled = true;
        }
    }
}
