/*
 * Connects a custom vertical scroll bar (MyScrollV) to a multi-line RichTextBox or a DataGridView,
 * turning the control's scroll state into the bar's SI record and ScrollInfo geometry and back.
 * ScrollHandle is a base whose handlers do nothing. Each subclass's RefreshScroll works out from
 * its control whether the bar shows, how tall it is, and the thumb's size, position and screen
 * location, then calls MyScroll.SetScrollProperty. BindingData goes the other way and scrolls the
 * control to MyScroll.si.nPos. The RichTextBox handle reads native scroll info by window handle,
 * while the grid handle derives every value from row counts and heights and refreshes on each
 * resize.
 */
using System.Windows.Forms;
using System;
using System.Drawing;


namespace OwnDrawControl.Zenvovel.Control
{
    namespace MyScrollV
    {
        /// <summary>
        /// 滚动条绑定操作类
        /// </summary>
        internal class ScrollHandle
        {
            /// <summary>
            /// Native window handle used for the Win32 GetScrollInfo and SetScrollInfo calls; only
            /// the RichTextBox handle sets it.
            /// </summary>
            protected IntPtr controlHandle;
            /// <summary>
            /// Working copy of the bar's SI record (nMin, nMax, nPage, nPos), filled from or
            /// written back to MyScroll.si.
            /// </summary>
            protected MyScrollV.SI controlSI;
            /// <summary>
            /// Working copy of the bar's drawn geometry: visibility, height, track height, thumb
            /// height and position, and location.
            /// </summary>
            protected ScrollInfo scrollInfo;

            /// <summary>
            /// Win32 scroll bar selector passed to the scroll info calls to pick the vertical bar.
            /// </summary>
            protected const int SB_VERT = 1;

            /// <summary>
            /// Default no-op handler; a subclass overrides only the input it reacts to.
            /// </summary>
            internal virtual void Control_MouseWheel(object sender, MouseEventArgs e)
            {
            }

            internal virtual void Control_KeyDown(object sender, KeyEventArgs e)
            {
            }
            internal virtual void BtnTop_MouseClick(object sender, MouseEventArgs e)
            {
            }
            internal virtual void BtnBottom_MouseClick(object sender, MouseEventArgs e)
            {
            }

            /// <summary>
            /// Default leaves the bar untouched; overrides recompute it from the control's current
            /// state.
            /// </summary>
            public virtual void RefreshScroll()
            {
            }

            /// <summary>
            /// Default does nothing; overrides move the control's content to the bar's nPos.
            /// </summary>
            internal virtual void BindingData()
            {
            }

        }

        /// <summary>
        /// 文本框(多行)
        /// </summary>
        internal class RichTextBoxHandle : ScrollHandle
        {
            /// <summary>
            /// Null if the bound control is not a RichTextBox; only BtnBottom_MouseClick checks for
            /// that.
            /// </summary>
            private RichTextBox panel;

            private MyScrollV MyScroll;
            /// <summary>
            /// Distance passed to MoveScrollBar for one arrow press; the wheel scales it down by
            /// nPage / nMax.
            /// </summary>
            private int unitHeight = 120;

            /// <summary>
            /// Takes its starting SI and ScrollInfo from the bar, so the bar should be set up
            /// before this handle is built.
            /// </summary>
            public RichTextBoxHandle(System.Windows.Forms.Control control, MyScrollV scroll)
            {
                panel = control as RichTextBox;
                MyScroll = scroll;

                controlHandle = control.Handle;
                controlSI = scroll.si;
                scrollInfo = scroll.scrollInfo;
            }

            public override void RefreshScroll()
            {
                // Overwrites controlSI with the text box's native scroll range, page and position,
                // then derives the custom bar from it.
                MyScrollV.GetScrollInfo(controlHandle, SB_VERT, ref controlSI); // 获取滚动条为显示 "v" 
                if (controlSI.nMax > 0)
                {
                    // Any content (nMax above zero) with a nonzero page smaller than nMax shows
                    // the bar.
                    if (controlSI.nPage > 0 && controlSI.nPage < controlSI.nMax)
                    {
                        scrollInfo.isVisible = true;
                        // The bar is 2 pixels shorter than the page, which allows for a 1-pixel
                        // border at top and bottom.
                        scrollInfo.controlHeight = (int)controlSI.nPage - 2;
                        // When the arrow buttons show, 34 pixels of the bar go to them and the
                        // rest is the track the thumb moves in.
                        scrollInfo.pnlBarHeight = scrollInfo.controlHeight - ((MyScroll.isLeftRightBtnShow ? 34 : 0));
                        // Thumb height and position scale page and position by track / nMax; for
                        // nPage 200, nMax 800, nPos 300 with arrows shown, track is 164, thumb 41
                        // and position 61.
                        scrollInfo.scrollBarHeight = (int)((double)controlSI.nPage / controlSI.nMax * scrollInfo.pnlBarHeight);
                        scrollInfo.scrollBarPos = (int)((double)controlSI.nPos / controlSI.nMax * (scrollInfo.pnlBarHeight));
                        // Sits 17 pixels in from the right edge and 1 pixel down, over the native
                        // bar's place inside the border.
                        scrollInfo.controlPos = new Point(panel.Location.X + panel.Width - 17, panel.Location.Y + 1);
                        // With no border there is no frame to allow for, so the bar regains the 2
                        // pixels and moves up to the top edge.
                        if (panel.BorderStyle == BorderStyle.None)
                        {
                            scrollInfo.controlHeight = scrollInfo.controlHeight + 2;
                            scrollInfo.controlPos = new Point(scrollInfo.controlPos.X, scrollInfo.controlPos.Y - 1);
                        }
                    }
                    else
                    {
                        scrollInfo.isVisible = false;
                    }
                }
                else
                {
                    scrollInfo.isVisible = false;
                }
                // The corner button is always hidden, since this handle manages no horizontal bar.
                MyScroll.btnOther.Visible = false;
                // The working copies go back to the bar before SetScrollProperty so it draws from
                // the values just computed.
                MyScroll.si = controlSI;
                MyScroll.scrollInfo = scrollInfo;
                MyScroll.SetScrollProperty();
            }

            internal override void BindingData()
            {
                // A hidden bar means there is nothing to scroll, so the text box is left as it is.
                if (!scrollInfo.isVisible) return;


                controlSI = MyScroll.si;
                // Pushes the bar's SI, with its new nPos, to the native scroll bar and asks for a
                // redraw.
                MyScrollV.SetScrollInfo(controlHandle, SB_VERT, ref controlSI, true);
                panel.ScrollToCaret(); //在这一句后才会改变当前scorll的nPos属性值未新值 否则随不会滚动 但nPos还未原来的值
            }

            internal override void BtnTop_MouseClick(object sender, MouseEventArgs e)
            {
                if (!scrollInfo.isVisible) return;
                // Moves the thumb up by one arrow unit.
                MyScroll.MoveScrollBar(-unitHeight);
            }

            internal override void BtnBottom_MouseClick(object sender, MouseEventArgs e)
            {
                if (panel == null || !scrollInfo.isVisible) return;
                MyScroll.MoveScrollBar(unitHeight);
            }

            internal override void Control_MouseWheel(object sender, MouseEventArgs e)
            {
                if (!scrollInfo.isVisible) return;

                // Integer maths truncates: with nPage 200 and nMax 800 a notch moves 120 * 200 /
                // 800 = 30, and a notch on a page under 1/120 of the content moves 0.
                int sum = (int)(unitHeight * controlSI.nPage / controlSI.nMax);
                // A negative wheel delta means rolling toward the user, which scrolls down.
                if (e.Delta < 0) MyScroll.MoveScrollBar(sum);
                else MyScroll.MoveScrollBar(-sum);
            }

            internal override void Control_KeyDown(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        {
                            BtnTop_MouseClick(null, null);
                            break;
                        }
                    case Keys.PageUp:
                        {
                            if (!scrollInfo.isVisible || controlSI.nMax == 0) break;
                            // Converts the text box height to track pixels by track / nMax,
                            // truncated; e.g. height 200, track 164, nMax 800 gives 41.
                            int height = panel.Height * scrollInfo.pnlBarHeight / controlSI.nMax;
                            MyScroll.MoveScrollBar(-height);
                            break;
                        }
                    case Keys.Down:
                    // Enter scrolls down like the Down arrow.
                    case Keys.Enter:
                        {
                            BtnBottom_MouseClick(null, null);
                            break;
                        }
                    case Keys.PageDown:
                        {
                            if (!scrollInfo.isVisible || controlSI.nMax == 0) break;
                            int height = panel.Height * scrollInfo.pnlBarHeight / controlSI.nMax;
                            MyScroll.MoveScrollBar(height);
                            break;
                        }
                    case Keys.Right:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// DataGridView
        /// </summary>
        internal class DataGridViewScrollHandle : ScrollHandle
        {
            private DataGridView dgv;
            private MyScrollV MyScroll;

            /// <summary>
            /// Whether the grid is judged to show each native bar, recomputed by isScrollVVisible
            /// before each use.
            /// </summary>
            private bool isScrollV;
            private bool isScrollH;

            /// <summary>
            /// The control must be a DataGridView; otherwise dgv is null and subscribing to Resize
            /// throws.
            /// </summary>
            internal DataGridViewScrollHandle(System.Windows.Forms.Control control, MyScrollV scroll)
            {
                dgv = control as DataGridView;
                dgv.Resize += new EventHandler(dgv_Resize);
                MyScroll = scroll;
            }

            /// <summary>
            /// On every grid resize the bar is moved, native bar state is recomputed, the geometry
            /// is refreshed and the bar is raised above the grid.
            /// </summary>
            private void dgv_Resize(object sender, EventArgs e)//resize自定义滚动条
            {
                //刷新滚动条位置
                if (dgv.BorderStyle != BorderStyle.None)
                {
                    // With a border the bar sits 18 pixels in and 1 down, inside the frame;
                    // borderless it is 17 in at the top edge.
                    MyScroll.Location = new Point(dgv.Location.X + dgv.Width - 18, dgv.Location.Y + 1);
                }
                else
                {
                    MyScroll.Location = new Point(dgv.Location.X + dgv.Width - 17, dgv.Location.Y);
                }
                isScrollVVisible(dgv);
                // Passes 17 for each native bar judged visible and 0 otherwise.
                NativeMethods.KeepGridScroll(dgv, isScrollV ? 17 : 0, isScrollH ? 17 : 0);
                //刷新滚动条长度
                RefreshScroll();
                //设置滚动条置于顶层
                MyScroll.BringToFront();
            }

            public override void RefreshScroll()
            {
                // With no grid or bar nothing can be measured, so the bar, if any, is just marked
                // hidden.
                if (dgv == null || MyScroll == null)
                {
                    if (MyScroll != null)
                    {
                        MyScroll.scrollInfo.isVisible = false;
                    }
                    return;
                }
                else
                {
                    isScrollVVisible(dgv);

                    // The corner button fills the square where both native bars meet, so it shows
                    // only when both do.
                    MyScroll.btnOther.Visible = isScrollH && isScrollV;

                    // Content height is rows times template height plus divider, the same step that
                    // BindingData uses to map back; rows with their own height are not counted.
                    MyScroll.si.nMax = dgv.Rows.Count * (dgv.RowTemplate.Height + dgv.RowTemplate.DividerHeight);
                    MyScroll.si.nMin = 0;
                    // The page is the grid height less the column header and, when the horizontal
                    // bar shows, its 17 pixels.
                    MyScroll.si.nPage = (uint)(dgv.Height - ((dgv.ColumnHeadersVisible) ? dgv.ColumnHeadersHeight : 0) - ((isScrollH) ? 17 : 0));
                    // Position is the first shown row times the row step; e.g. 50 rows of 22
                    // pixels give nMax 1100, and first row 10 gives nPos 220.
                    MyScroll.si.nPos = NativeMethods.FirstShown(dgv, true) * (dgv.RowTemplate.Height + dgv.RowTemplate.DividerHeight);

                    // When the whole content fits the page there is nothing to scroll, so the bar
                    // hides.
                    if (MyScroll.si.nPage >= MyScroll.si.nMax)//不显示滚动条
                    {
                        MyScroll.scrollInfo.isVisible = false;
                    }
                    else//显示滚动条
                    {
                        MyScroll.scrollInfo.isVisible = true;
                        // Continuing the example, height 300 with arrows gives track 266, thumb
                        // 277 / 1100 * 266 = 66 and position 220 / 1100 * 266 = 53, when the page
                        // is 277.
                        MyScroll.scrollInfo.controlHeight = dgv.Height - ((isScrollH) ? 17 : 0);
                        MyScroll.scrollInfo.pnlBarHeight = MyScroll.scrollInfo.controlHeight - (MyScroll.isLeftRightBtnShow ? 34 : 0);
                        MyScroll.scrollInfo.scrollBarHeight = (int)((double)MyScroll.si.nPage / MyScroll.si.nMax * MyScroll.scrollInfo.pnlBarHeight);
                        MyScroll.scrollInfo.scrollBarPos = (int)((double)MyScroll.si.nPos / MyScroll.si.nMax * MyScroll.scrollInfo.pnlBarHeight);

                        if (dgv.BorderStyle != BorderStyle.None)
                        {
                            MyScroll.scrollInfo.controlPos = new Point(dgv.Location.X + dgv.Width - 18, dgv.Location.Y + 1);
                        }
                        else
                        {
                            MyScroll.scrollInfo.controlPos = new Point(dgv.Location.X + dgv.Width - 17, dgv.Location.Y);
                        }

                    }
                    MyScroll.SetScrollProperty();
                }
            }

            /// <summary>
            /// Sets isScrollH and isScrollV by comparing content width and height with the grid,
            /// counting the 17 pixels each native bar takes from the other.
            /// </summary>
            private void isScrollVVisible(DataGridView dgv)
            {
                isScrollV = false;
                if (!isScrollV)//判断垂直滚动条是否显示
                {
                    int DGVWidth = 0;
                    // Only visible columns add to the content width.
                    foreach (DataGridViewColumn DG in dgv.Columns)
                    {
                        if (DG.Visible)
                        {
                            DGVWidth += DG.Width;
                        }
                    }
                    DGVWidth = DGVWidth + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0);
                    // Content wider than the grid needs a horizontal bar, which leaves 17 fewer
                    // pixels of height for rows.
                    if (DGVWidth > dgv.Width)//判断横向滚动条
                    {
                        isScrollH = true;
                        // Unlike nMax, this height counts no row dividers.
                        int totalHeight = dgv.Rows.Count * dgv.RowTemplate.Height + (dgv.ColumnHeadersVisible ? dgv.ColumnHeadersHeight : 0);
                        if (totalHeight > dgv.Height - 17)//判断垂直滚动条
                        {
                            isScrollV = true;
                        }
                        else
                        {
                            isScrollV = false;
                        }
                    }
                    else
                    {
                        isScrollH = false;
                        int totalHeight = dgv.Rows.Count * dgv.RowTemplate.Height + (dgv.ColumnHeadersVisible ? dgv.ColumnHeadersHeight : 0);
                        if (totalHeight > dgv.Height)//判断垂直滚动条
                        {
                            isScrollV = true;
                            // A vertical bar takes 17 pixels of width, which can in turn force a
                            // horizontal bar; e.g. columns of 390 in a 400 grid need one then.
                            if (DGVWidth > dgv.Width - 17)//判断横向滚动条
                            {
                                isScrollH = true;
                            }
                        }
                        else
                        {
                            isScrollV = false;
                        }
                    }
                }
            }

            internal override void BindingData()
            {
                if (dgv == null) return;
                // Adding 0.9999999 before truncation rounds the row up unless nPos falls on a row
                // boundary: nPos 230 with step 22 gives row 11, nPos 220 gives row 10.
                dgv.FirstDisplayedScrollingRowIndex = (int)((double)MyScroll.si.nPos / (dgv.RowTemplate.Height + dgv.RowTemplate.DividerHeight) + 0.9999999);//滚动条设置与dgv滚动联动
                // Scrolls the grid to the row's exact pixel offset, so the grid lands on a whole
                // row.
                NativeMethods.ScrollGrid(dgv, true, dgv.FirstDisplayedScrollingRowIndex * (dgv.RowTemplate.Height + dgv.RowTemplate.DividerHeight));
            }

            internal override void BtnTop_MouseClick(object sender, MouseEventArgs e)
            {
                // nMax is 0 when the grid has no rows, leaving no row to move to.
                if (dgv == null || MyScroll.si.nMax == 0) return;
                MoveRows(-1);
            }

            internal override void BtnBottom_MouseClick(object sender, MouseEventArgs e)
            {
                if (dgv == null || MyScroll.si.nMax == 0) return;
                MoveRows(1);
            }

            /// <summary>
            /// An arrow moves the grid by whole rows from the row it shows, at most to the row from which the rest fill
            /// the page; a step of the thumb in pixels, turned back into a row, may round to the same row.
            /// </summary>
            private void MoveRows(int rows)
            {
                int step = dgv.RowTemplate.Height + dgv.RowTemplate.DividerHeight;
                // Last start row rounds up: nMax 1100, nPage 277 and step 22 give 823 / 22 = 37.4,
                // so 38.
                int last = (int)Math.Ceiling((double)(MyScroll.si.nMax - MyScroll.si.nPage) / step);
                // Clamped to rows 0 to last; from row 37, moving down one sets nPos to 38 * 22 =
                // 836.
                MyScroll.si.nPos = Math.Max(0, Math.Min(last, NativeMethods.FirstShown(dgv, true) + rows)) * step;
                BindingData();
            }
            internal override void Control_MouseWheel(object sender, MouseEventArgs e)
            {
                if (MyScroll.si.nMax == 0) return;

                //定义btn滚动条的增量值为3行
                int rollInc = 3;

                int delta = 1;//增量值
                // Three rows converted to track pixels, signed by wheel direction; with row height
                // 22, track 266 and nMax 1100 a notch down moves the thumb 15 pixels.
                delta = -(int)((double)(rollInc * dgv.RowTemplate.Height * MyScroll.scrollInfo.pnlBarHeight) / MyScroll.si.nMax * e.Delta / Math.Abs(e.Delta));  //<=>步长=当前夹高度/总行数

                // A step under one pixel truncates to 0, so such a notch does nothing.
                if (delta == 0) return;
                MyScroll.MoveScrollBarToNewLocation(delta);
                BindingData();  //滚动条设置与dgv滚动联动
            }
            internal override void Control_KeyDown(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.PageUp:
                        {
                            int row = 0;
                            int column = 0;
                            // In cell and row-header modes the first selected cell is reselected
                            // where it is, without moving.
                            if ((dgv.SelectionMode == DataGridViewSelectionMode.CellSelect) || (dgv.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect))
                            {
                                if (dgv.SelectedCells.Count > 0)
                                {
                                    row = dgv.SelectedCells[0].RowIndex;
                                    column = dgv.SelectedCells[0].ColumnIndex;
                                    dgv.Rows[row].Cells[column].Selected = true;
                                }
                            }
                            else if ((dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect) && (dgv.SelectedRows.Count > 0))
                            {
                                // Selects the row above, stopping at row 0.
                                int rownum = (dgv.SelectedRows[0].Index - 1) > 0 ? ((dgv.SelectedRows[0].Index - 1)) : 0;
                                dgv.Rows[rownum].Selected = true;
                            }
                            // Refreshes the bar after the selection change.
                            RefreshScroll();
                        }
                        break;
                    case Keys.Down:
                    case Keys.Enter:
                    case Keys.PageDown:
                        {
                            int row = 0;
                            int column = 0;
                            if ((dgv.SelectionMode == DataGridViewSelectionMode.CellSelect) || (dgv.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect))
                            {
                                if (dgv.SelectedCells.Count > 0)
                                {
                                    row = dgv.SelectedCells[0].RowIndex;
                                    column = dgv.SelectedCells[0].ColumnIndex;
                                    dgv.Rows[row].Cells[column].Selected = true;
                                }
                            }
                            else if ((dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect) && (dgv.SelectedRows.Count > 0))
                            {
                                // Selects the next row, returning to row 0 after the last row.
                                int rownum = (dgv.SelectedRows[0].Index + 1) < dgv.Rows.Count ? ((dgv.SelectedRows[0].Index + 1)) : 0;
                                dgv.Rows[rownum].Selected = true;
                            }
                            RefreshScroll();
                        }
                        break;
                    // Right arrow is handled by no case here and leaves the bar as it is.
                    case Keys.Right:
                        {

                        }
                        break;
                }
            }
        }
    }
}
