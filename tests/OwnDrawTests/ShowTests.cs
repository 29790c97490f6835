/*
 * Checks what the controls show on screen. The grids' own scroll bars are judged by which row sits
 * at the top, read with HitTest. The tabs, tip, label and pie chart are judged by pixels read from
 * snapshots or from a plain bitmap, and by bounds. Grid sizes are fixed so that row counts can be
 * worked out: ShowGrid makes 30 px rows under a 30 px header. Click imitates a mouse click by
 * invoking Control's protected mouse handlers through reflection. Message boxes are answered by a
 * timer whose ticks fire inside the box's modal loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyLable;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyRoundTip;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using OwnDrawControl.Zenvovel.ReportControl;
using OwnDrawControl.Zenvovel.ReportControl.MyPieChart;
using Xunit;

namespace OwnDrawTests
{
    public class ShowTests
    {
        /// <summary>
        /// The default tolerance of 12 is tighter than in ControlTests. A tolerance of 0 demands an
        /// exact RGB match.
        /// </summary>
        private static bool Near(Color a, Color b, int tolerance = 12)
        {
            return Math.Abs(a.R - b.R) <= tolerance && Math.Abs(a.G - b.G) <= tolerance && Math.Abs(a.B - b.B) <= tolerance;
        }

        /// <summary>Presses and releases the left button at (8, y) of a control, as a click on it.</summary>
        private static void Click(System.Windows.Forms.Control control, int y)
        {
            // Left button, one click, at x = 8, with no wheel delta.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 8, y, 0);
            // Down is sent before up, the order a real click takes.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                // The handlers are fetched from Control, but Invoke dispatches virtually, so a
                // control's overrides run.
                typeof(System.Windows.Forms.Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { click });
            }
            Ui.Pump();
        }

        /// <summary>Shows a grid 300 wide with 30 px rows under a 30 px header, with the given columns.</summary>
        private static MyDataGridView ShowGrid(Form form, int height, params DataGridViewColumn[] columns)
        {
            // With no row headers and no new-row line, the first column starts at x 0 and the row
            // count equals the rows added.
            MyDataGridView grid = new MyDataGridView { Bounds = new Rectangle(0, 0, 300, height), AllowUserToAddRows = false, RowHeadersVisible = false };
            // Resizing is disabled so that the header height set on the next line holds instead of
            // being sized automatically.
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ColumnHeadersHeight = grid.RowTemplate.Height = 30;
            grid.Columns.AddRange(columns);
            form.Controls.Add(grid);
            Ui.Show(form, 500, height + 75);
            return grid;
        }

        [Fact]
        public void ScrollBarsMoveTheGridAndTheList()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    MyDataGridView grid = new MyDataGridView { Bounds = new Rectangle(0, 0, 300, 200), AllowUserToAddRows = false, RowHeadersVisible = false };
                    grid.Columns.Add("A", "A");
                    MyListBox list = new MyListBox { Bounds = new Rectangle(320, 0, 120, 100), ItemHeight = 17 };
                    form.Controls.Add(grid);
                    form.Controls.Add(list);
                    grid.ScrollVStyle = new MyScrollVStyle { IsLeftRightBtnShow = false, ScrollBarBackColor = Color.Red };
                    Ui.Show(form);

                    // Few rows: no bar; many rows: the bar shows at the grid's right edge.
                    grid.Rows.Add("only");
                    Ui.Pump();
                    // A single row fits, so no bar is shown.
                    Assert.False(grid.scrollV.Visible);
                    for (int i = 0; i < 99; i++) grid.Rows.Add("row" + i);
                    Ui.Pump();
                    Assert.True(grid.scrollV.Visible);
                    // Inside the grid's border: 18 pixels in from its right edge.
                    Assert.Equal(grid.Right - 18, grid.scrollV.Left);

                    // Dragging the thumb halfway down scrolls the grid to about the middle row, shown at its top.
                    int top = grid.GetCellDisplayRectangle(0, 0, false).Top;
                    // Moving the thumb by half the grid's height over 100 rows is expected to land
                    // between rows 40 and 60.
                    grid.scrollV.MoveScrollBar(grid.Height / 2);
                    Ui.Pump();
                    Assert.InRange(grid.FirstDisplayedScrollingRowIndex, 40, 60);
                    Assert.Equal(top, grid.GetCellDisplayRectangle(0, grid.FirstDisplayedScrollingRowIndex, false).Top);
                    grid.scrollV.MoveScrollBar(-grid.Height);
                    // This is checked right after the call, so the move back to the top takes
                    // effect at once.
                    Assert.Equal(0, grid.FirstDisplayedScrollingRowIndex);

                    for (int i = 0; i < 30; i++) list.Items.Add("item" + i);
                    list.RefreshControl();
                    Ui.Pump();
                    Assert.True(list.scrollV.Visible);
                    list.scrollV.MoveScrollBar(list.Height);
                    // 30 items of 17 px in a 100 px list leave about five visible. Moving by the
                    // full height is expected to put TopIndex past 20, near the last top row,
                    // about 25.
                    Assert.True(list.TopIndex > 20, "TopIndex " + list.TopIndex);
                }
            });
        }

        [Fact]
        public void WithBothBarsTheDownArrowMovesTheGridOneRowAndAResizeKeepsTheScrolledCell()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    MyDataGridView grid = new MyDataGridView { Bounds = new Rectangle(0, 0, 300, 200), AllowUserToAddRows = false, RowHeadersVisible = false };
                    for (int c = 0; c < 3; c++) grid.Columns.Add("C" + c, "C" + c);
                    // Three 150 px columns make 450 px, more than the 300 px width, so the
                    // horizontal bar appears too.
                    foreach (DataGridViewColumn column in grid.Columns) column.Width = 150;
                    form.Controls.Add(grid);
                    Ui.Show(form);
                    for (int i = 0; i < 100; i++) grid.Rows.Add("row" + i);
                    Ui.Pump();
                    Assert.True(grid.scrollV.Visible && grid.scrollH.Visible);
                    // The arrow is the bar's lowest 17 pixels; the click goes to the control on top there.
                    Point arrow = new Point(grid.scrollV.Left + 8, grid.scrollV.Bottom - 8);
                    System.Windows.Forms.Control hit = form.GetChildAtPoint(arrow);
                    Assert.Same(grid.scrollV, hit);
                    // y is 8 px above the bar's bottom edge, inside the lowest 17 px, where the
                    // down arrow is.
                    Action clickArrow = () => Click(hit, hit.Height - 8);
                    int first = grid.FirstDisplayedScrollingRowIndex;
                    clickArrow();
                    Assert.Equal(first + 1, grid.FirstDisplayedScrollingRowIndex);

                    // A resize keeps the cell that the own bars scrolled to at the grid's top left.
                    grid.scrollV.MoveScrollBar(grid.Height / 2);
                    grid.scrollH.MoveScrollBar(grid.Width / 2);
                    Ui.Pump();
                    DataGridView.HitTestInfo before = grid.HitTest(5, grid.ColumnHeadersHeight + 5);
                    // The scroll must have moved both ways, past row 1 and past column 0, for the
                    // resize check to mean anything.
                    Assert.True(before.RowIndex > 1 && before.ColumnIndex > 0, before.ToString());
                    // The grid grows and then returns to its first size, and the top-left cell is
                    // checked after each step.
                    foreach (Size size in new[] { new Size(400, 260), new Size(300, 200) })
                    {
                        grid.Size = size;
                        Ui.Pump();
                        DataGridView.HitTestInfo after = grid.HitTest(5, grid.ColumnHeadersHeight + 5);
                        Assert.Equal(before.RowIndex, after.RowIndex);
                        Assert.Equal(before.ColumnIndex, after.ColumnIndex);
                    }
                    // Widened until every column fits, the grid shows its first column; scrolled to the end and made
                    // taller, its last row stands at the bottom, over the own horizontal bar.
                    grid.Size = new Size(500, 200);
                    Ui.Pump();
                    Assert.Equal(0, grid.HitTest(5, grid.ColumnHeadersHeight + 5).ColumnIndex);
                    grid.Size = new Size(300, 200);
                    grid.scrollV.MoveScrollBar(grid.Height);
                    Ui.Pump();
                    grid.Size = new Size(300, 400);
                    Ui.Pump();
                    // This y is the middle of the row just above the 17 px horizontal bar: 15 px,
                    // half of a 30 px row, above it. The row there must be the last one, 99.
                    Assert.Equal(99, grid.HitTest(5, grid.Height - 17 - grid.RowTemplate.Height / 2).RowIndex);

                    // Filled again after a scroll, the grid and its own thumb are at the top, and the arrow moves one row.
                    grid.Rows.Clear();
                    // Refilling after a scroll must not leave the old position behind.
                    for (int i = 0; i < 100; i++) grid.Rows.Add("again" + i);
                    Ui.Pump();
                    Assert.Equal(0, grid.HitTest(5, grid.ColumnHeadersHeight + 5).RowIndex);
                    Assert.Equal(0, grid.scrollV.si.nPos);
                    clickArrow();
                    // One down-arrow click after the refill moves the top row from 0 to 1.
                    Assert.Equal(1, grid.HitTest(5, grid.ColumnHeadersHeight + 5).RowIndex);
                }
            });
        }

        [Fact]
        public void TheVerticalBarShowsForTheRowsOfASortedViewAndItsUpArrowMovesOneRowFromTheEnd()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    // Below the 30 px header, 595 px hold 19 whole 30 px rows.
                    MyDataGridView grid = ShowGrid(form, 625, new DataGridViewTextBoxColumn { DataPropertyName = "N" });
                    DataTable table = new DataTable();
                    table.Columns.Add("N", typeof(int));
                    for (int i = 0; i < 40; i++) table.Rows.Add(i);
                    // As the programs fill their grids: a new view is bound, then sorted.
                    DataView view = new DataView(table);
                    grid.DataSource = view;
                    view.Sort = "N desc";
                    Ui.Pump();
                    // Only the sorted view's rows can make the bar necessary, so this checks that
                    // the bar counts them.
                    Assert.True(grid.scrollV.Visible);

                    grid.scrollV.MoveScrollBar(grid.Height);
                    Ui.Pump();
                    // At the end rows 21-39 show; ▴ and ▾ each move one row.
                    Assert.Equal(21, grid.HitTest(5, grid.ColumnHeadersHeight + 5).RowIndex);
                    // y = 8 falls on the up arrow at the top of the bar, and height − 8 falls on
                    // the down arrow at its foot.
                    Click(grid.scrollV, 8);
                    Assert.Equal(20, grid.HitTest(5, grid.ColumnHeadersHeight + 5).RowIndex);
                    Click(grid.scrollV, grid.scrollV.Height - 8);
                    Assert.Equal(21, grid.HitTest(5, grid.ColumnHeadersHeight + 5).RowIndex);
                }
            });
        }

        [Fact]
        public void AtTheEndTheLastRowShowsAboveTheHorizontalBarAndTheGridKeepsItsPlaceForTheWheelAndTheCurrentRow()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    // The 450 px of columns overflow the 300 px width, so the grid gets both bars.
                    MyDataGridView grid = ShowGrid(form, 725, new DataGridViewTextBoxColumn { Width = 150 }, new DataGridViewTextBoxColumn { Width = 150 }, new DataGridViewTextBoxColumn { Width = 150 });
                    for (int i = 0; i < 40; i++) grid.Rows.Add(i, i, i);
                    Ui.Pump();
                    Func<int> first = () => grid.HitTest(5, grid.ColumnHeadersHeight + 5).RowIndex;
                    Assert.True(grid.scrollV.Visible && grid.scrollH.Visible);

                    // At the end rows 18-39 show, the last one whole above the own horizontal bar; ▴ and ▾ move one row.
                    grid.scrollV.MoveScrollBar(grid.Height);
                    Ui.Pump();
                    // 725 − 30 header − 17 bar leaves 678 px, which holds 22 whole rows. At the
                    // end of 40 rows the first is 40 − 22 = 18.
                    Assert.Equal(18, first());
                    // The last row's bottom must be on screen and no lower than the horizontal
                    // bar's top edge.
                    Assert.InRange(grid.GetRowDisplayRectangle(39, false).Bottom, 1, grid.Height - 17);
                    Click(grid.scrollV, 8);
                    Assert.Equal(17, first());
                    Click(grid.scrollV, grid.scrollV.Height - 8);
                    Assert.Equal(18, first());

                    // Scrolled to the middle by the own bar, a wheel notch moves three rows on, and the row cut at the
                    // grid's bottom edge made current moves the grid no more than one row.
                    grid.scrollV.MoveScrollBar(-grid.Height / 3);
                    Ui.Pump();
                    int middle = first();
                    // A delta of −120 is one notch toward the user, and the test expects it to
                    // move three rows.
                    typeof(System.Windows.Forms.Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 8, 100, -120) });
                    Ui.Pump();
                    Assert.Equal(middle + 3, first());
                    // Below the header, the 695 px hold 23 whole rows from the top row. So the row
                    // 23 further down starts at 30 + 23 × 30 = 720 and is cut 5 px into the 725 px
                    // grid.
                    grid.CurrentCell = grid.Rows[middle + 3 + 23].Cells[0];
                    Ui.Pump();
                    // Making that row current may bring it into full view, but by no more than one
                    // row.
                    Assert.InRange(first(), middle + 3, middle + 4);
                }
            });
        }

        [Fact]
        public void TabControlRoundTipAndLableShowWhatCallersSet()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    TabControlEx tabs = new TabControlEx
                    {
                        Bounds = new Rectangle(0, 0, 300, 150),
                        Style = StyleEnum.Rectangle,
                        ItemSize = new Size(100, 30),
                        TabHeaderBackColor = Color.FromArgb(13, 103, 242),
                        TabHeaderSelectedBackColor = Color.FromArgb(9, 165, 254),
                        TabPagePadding = new Padding(4)
                    };
                    tabs.TabPages.Add("持仓");
                    tabs.TabPages.Add("委托");
                    Label label = new Label { Text = "商品", Bounds = new Rectangle(10, 200, 60, 20) };
                    MyLable lable = new MyLable { Bounds = new Rectangle(10, 240, 200, 20) };
                    form.Controls.AddRange(new System.Windows.Forms.Control[] { tabs, label, lable });
                    Ui.Show(form);

                    tabs.SelectedIndex = 1;
                    Ui.Pump();
                    using (Bitmap shot = Ui.Snapshot(tabs))
                    {
                        // Pixel (10, 8) lies in the first 100 × 30 tab, which is unselected.
                        Assert.True(Near(shot.GetPixel(10, 8), tabs.TabHeaderBackColor), "first tab " + shot.GetPixel(10, 8));
                        Assert.True(Near(shot.GetPixel(tabs.GetTabRect(1).X + 8, 8), tabs.TabHeaderSelectedBackColor), "selected tab");
                    }
                    // The page is inset 4 px on each side: 300 − 8 = 292 wide. Its top of 36 plus
                    // 110 plus 4 of padding equals the control's 150.
                    Assert.Equal(new Rectangle(4, 36, 292, 110), tabs.TabPages[1].Bounds);

                    MyRoundTip tip = new MyRoundTip { TipBack = Color.LightYellow };
                    // ShowTip places the tip on the label's parent form, 2 px below the label: 220
                    // + 2 = 222.
                    tip.ShowTip(label, "商品代码：AU");
                    Ui.Pump();
                    Assert.True(tip.Visible);
                    Assert.Same(form, tip.Parent);
                    Assert.Equal("商品代码：AU", tip.Text);
                    Assert.Equal(label.Bottom + 2, tip.Top);
                    tip.HideTip();
                    Assert.False(tip.Visible);

                    lable.ShowText = "短";
                    Assert.Equal("短", lable.ShowText);
                    int oneRow = lable.Height;
                    lable.ShowText = new string('长', 60);
                    // 60 wide characters in 200 px must wrap onto at least three rows.
                    Assert.True(lable.Height >= oneRow * 3, oneRow + " / " + lable.Height);
                }
            });
        }

        [Fact]
        public void PieChartDrawsTwoRingsAndLegendInsideItsRectangle()
        {
            // The chart draws onto any Graphics, so this test needs no window.
            using (Bitmap canvas = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                List<DataVO> data = new List<DataVO>
                {
                    new DataVO { Name = "买", value = 60, subData = new List<DataVO> { new DataVO { Name = "a", value = 1 }, new DataVO { Name = "b", value = 1 } } },
                    new DataVO { Name = "卖", value = 40, subData = new List<DataVO> { new DataVO { Name = "c", value = 1 } } }
                };
                Rectangle rect = new Rectangle(150, 60, 400, 300);
                DrawPieCharts chart = new DrawPieCharts();
                chart.DrawPieChart(g, rect, data);

                // The pie is centred in the left three quarters: inner disc, the BackColor band, the outer ring.
                Point centre = new Point(rect.X + 150, rect.Y + 150);
                List<Color> colors = DefineColors.ColorList;
                // 20 px from the centre lies in the inner disc, and 100 px out lies in the outer
                // ring.
                Color inner = canvas.GetPixel(centre.X + 20, centre.Y + 5);
                Assert.True(colors.Any(c => Near(c, inner)), "inner " + inner);
                Color outer = canvas.GetPixel(centre.X + 100, centre.Y + 20);
                Assert.True(colors.Any(c => Near(c, outer)), "outer " + outer);
                // A tolerance of 0 makes the two rings differ by at least one exact channel.
                Assert.False(Near(inner, outer, 0), "two rings");
                // The legend swatches sit in the right quarter of rect.
                int legendX = rect.X + 300 + 15;
                Assert.Contains(Enumerable.Range(rect.Y, rect.Height).Select(y => canvas.GetPixel(legendX, y)), c => colors.Any(p => Near(p, c, 0)));
                // Nothing is drawn outside rect.
                Assert.Equal(Color.White.ToArgb(), canvas.GetPixel(rect.X - 5, centre.Y).ToArgb());
                Assert.Equal(Color.White.ToArgb(), canvas.GetPixel(centre.X, rect.Bottom + 5).ToArgb());

                // Two colours for two items with three sub-items are too few: the chart's own colours are used.
                g.Clear(Color.White);
                // Two colours cannot cover two items plus three sub-items, so the outer-ring
                // sample must be the chart's own first colour.
                chart.DrawPieChart(g, rect, data, new List<Color> { Color.Red, Color.Blue });
                Assert.Equal(colors[0].ToArgb(), canvas.GetPixel(centre.X + 100, centre.Y + 20).ToArgb());
                // Sub-items all 0 under the last item: its last sub-slice spans that item alone, leaving 买's outer ring.
                data[1].subData = new List<DataVO> { new DataVO { Name = "c", value = 0 }, new DataVO { Name = "d", value = 0 } };
                g.Clear(Color.White);
                chart.DrawPieChart(g, rect, data);
                Assert.Equal(colors[0].ToArgb(), canvas.GetPixel(centre.X + 100, centre.Y + 20).ToArgb());
            }
        }

        [Fact]
        public void Form3OpensAndItsButtonShowsTheMessageBox()
        {
            Ui.Run(() =>
            {
                using (Form3 form = new Form3())
                {
                    form.Show();
                    Ui.Pump(300);
                    MyMessageBox seen = null;
                    string content = null;
                    // This timer answers the box: Show blocks inside the click below until the
                    // timer presses OK.
                    Timer timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        seen = Application.OpenForms.OfType<MyMessageBox>().FirstOrDefault();
                        if (seen == null) return;
                        timer.Stop();
                        // The box's text is read before OK closes it.
                        content = seen.Controls.Find("txtContent", true)[0].Text;
                        ((Button)seen.Controls.Find("btnOK", true)[0]).PerformClick();
                    };
                    timer.Start();
                    ((Button)form.Controls.Find("button1", true)[0]).PerformClick();
                    // The click has returned, so the box is already closed, and the timer can be
                    // disposed.
                    timer.Dispose();
                    Assert.NotNull(seen);
                    Assert.Equal("提示", seen.Text);
                    // Only the fixed start of the message is checked.
                    Assert.StartsWith("确定申请撤销挂单号为：", content);
                    // Answering the box leaves Form3 open.
                    Assert.True(form.Visible);
                }
            });
        }
    }
}
