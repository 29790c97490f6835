using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyPanel
{
    /// <summary>
    /// 资金汇总面板：按行高画出表格线，面板文字（标题）用系统数据字体画在第一行
    /// </summary>
    public class FundsSumPanel : MyPanel
    {
        private Font systemDataFont = new Font("宋体", 10F);
        private Color systemDataForeColor = Color.Black;
        private Color tableBorderColor = Color.Black;
        private int tableBorderWidth = 1;
        private int tableRowHeight = 25;

        public FundsSumPanel()
        {
        }

        public FundsSumPanel(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 数据文字的字体
        /// </summary>
        [Browsable(true), Description("数据文字的字体")]
        public Font SystemDataFont
        {
            get { return systemDataFont; }
            set { systemDataFont = value; Invalidate(); }
        }

        /// <summary>
        /// 数据文字的颜色
        /// </summary>
        [Browsable(true), Description("数据文字的颜色")]
        public Color SystemDataForeColor
        {
            get { return systemDataForeColor; }
            set { systemDataForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// 表格线颜色
        /// </summary>
        [Browsable(true), Description("表格线颜色")]
        public Color TableBorderColor
        {
            get { return tableBorderColor; }
            set { tableBorderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 表格线宽度
        /// </summary>
        [Browsable(true), Description("表格线宽度")]
        public int TableBorderWidth
        {
            get { return tableBorderWidth; }
            set { tableBorderWidth = value; Invalidate(); }
        }

        /// <summary>
        /// 表格行高
        /// </summary>
        [Browsable(true), Description("表格行高")]
        public int TableRowHeight
        {
            get { return tableRowHeight; }
            set { tableRowHeight = value < 1 ? 1 : value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle table = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal - 1, ClientSize.Height - Padding.Vertical - 1);
            if (table.Width <= 0 || table.Height <= 0 || tableBorderWidth <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(tableBorderColor, tableBorderWidth))
            {
                e.Graphics.DrawRectangle(pen, table);
                for (int y = table.Top + tableRowHeight; y < table.Bottom; y += tableRowHeight)
                {
                    e.Graphics.DrawLine(pen, table.Left, y, table.Right, y);
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                Rectangle firstRow = new Rectangle(table.X + 4, table.Y, table.Width - 8, tableRowHeight);
                TextRenderer.DrawText(e.Graphics, Text, systemDataFont, firstRow, systemDataForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
