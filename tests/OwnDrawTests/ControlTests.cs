/*
 * Exercises the owner-drawn controls one at a time. Each test builds a form, drives a control by
 * setting its properties, calling its protected handlers or clicking its buttons, and then asserts
 * on pixels, item lists, raised events or values. Pixel checks go through Near, a per-channel
 * tolerance compare, so shading within the tolerance still passes. A MyMessageBox blocks its
 * caller until a button is pressed, so it is answered by a Windows Forms timer that is started
 * before the box opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyLable;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using OwnDrawControl.Zenvovel.Control.MyRoundTip;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using OwnDrawControl.Zenvovel.ReportControl;
using OwnDrawControl.Zenvovel.ReportControl.MyPieChart;
using Xunit;

namespace OwnDrawTests
{
    public class ControlTests
    {
        /// <summary>
        /// True when R, G and B each differ by at most tolerance, and alpha is ignored. With the
        /// default of 40, (200,30,30) against (230,10,60) passes, because the differences are 30,
        /// 20 and 30.
        /// </summary>
        private static bool Near(Color a, Color b, int tolerance = 40)
        {
            return Math.Abs(a.R - b.R) <= tolerance && Math.Abs(a.G - b.G) <= tolerance && Math.Abs(a.B - b.B) <= tolerance;
        }

        /// <summary>Clicks the named button of the first open MyMessageBox once it appears.</summary>
        private static Timer ClickInMessageBox(string buttonName, List<MyMessageBox> seen)
        {
            // A Windows Forms timer ticks on the thread that created it, so it keeps firing inside
            // the modal loop that MyMessageBox.Show runs on that same thread. It polls every 100
            // ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                MyMessageBox box = Application.OpenForms.OfType<MyMessageBox>().FirstOrDefault();
                // Until a box is open, the tick does nothing and waits for the next poll.
                if (box == null) return;
                // The timer is stopped before the click, so a later tick cannot press a button
                // again while the box is closing.
                timer.Stop();
                // The box is recorded so the caller can check its caption after it has closed.
                seen.Add(box);
                ((Button)box.Controls.Find(buttonName, true)[0]).PerformClick();
            };
            // The timer is started before the call that opens the box, because that call only
            // returns once a button has been pressed. The caller's using block disposes it.
            timer.Start();
            return timer;
        }

        [Fact]
        public void ZenvovelButtonDrawsEachStyleAndRaisesClick()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    // The text is empty so the sampled pixels show only the background. Samples 12
                    // px in from each side at mid-height stay clear of the 4 px rounded corners.
                    ZenvovelButton button = new ZenvovelButton { Text = "", Bounds = new Rectangle(10, 10, 120, 40), FilletRadius = 4 };
                    int clicks = 0;
                    button.Click += (s, e) => clicks++;
                    form.Controls.Add(button);
                    Ui.Show(form);
                    // This is the colour every style other than Win7 and IconButton must paint. It
                    // is checked with the tighter tolerance of 8.
                    Color flat = Color.FromArgb(200, 30, 30);
                    button.BackColor = flat;
                    button.BrushColorTop = Color.Red;
                    button.BrushColorBottom = Color.Blue;
                    using (Bitmap icon = new Bitmap(8, 8))
                    {
                        using (Graphics g = Graphics.FromImage(icon)) g.Clear(Color.Lime);
                        button.BackgroundImage = icon;
                        // The loop walks every enum value, so any style not named below lands in
                        // the flat-colour branch and must paint BackColor.
                        foreach (ControlStyleEnum style in Enum.GetValues(typeof(ControlStyleEnum)))
                        {
                            button.Style = style;
                            using (Bitmap shot = Ui.Snapshot(button))
                            {
                                Color left = shot.GetPixel(12, button.Height / 2);
                                Color right = shot.GetPixel(button.Width - 12, button.Height / 2);
                                // Win7 is expected to paint the red-to-blue gradient: red
                                // outweighs blue on the left, and blue outweighs red on the right.
                                if (style == ControlStyleEnum.Win7)
                                {
                                    // Angle 0: gradient from BrushColorTop on the left to BrushColorBottom on the right.
                                    Assert.True(left.R > left.B && right.B > right.R, style + ": " + left + " / " + right);
                                }
                                else if (style == ControlStyleEnum.IconButton)
                                {
                                    // IconButton is expected to show the lime background image
                                    // under both sample points.
                                    Assert.True(Near(left, Color.Lime) && Near(right, Color.Lime), style + ": " + left);
                                }
                                else
                                {
                                    Assert.True(Near(left, flat, 8) && Near(right, flat, 8), style + ": " + left);
                                }
                            }
                        }
                        // The image is cleared before its using block disposes the bitmap, so the
                        // button is left holding no disposed image.
                        button.BackgroundImage = null;
                    }
                    // Style belongs to the button; a second button keeps its own.
                    ZenvovelButton other = new ZenvovelButton { Style = ControlStyleEnum.Win7 };
                    // After the loop, Style holds the last enum value, so this assertion relies on
                    // IconButton being declared last, and on the Win7 button created above not
                    // having changed it.
                    Assert.Equal(ControlStyleEnum.IconButton, button.Style);
                    button.PerformClick();
                    Assert.Equal(1, clicks);
                    // A button given the Win7 style reports FlatStyle.Flat.
                    Assert.Equal(FlatStyle.Flat, other.FlatStyle);
                }
            });
        }

        [Fact]
        public void ComboBoxExFiltersByPinyinInitials()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    ComboBoxEx combo = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDown, Location = new Point(10, 10), Width = 150 };
                    combo.Items.AddRange(new object[] { "所有", "上海", "学生", "其他" });
                    form.Controls.Add(combo);
                    Ui.Show(form);
                    // The Text assignments below run with the combo focused and firstTextChange
                    // cleared, which is the state the following assertions are written for.
                    combo.Focus();
                    Ui.Pump();
                    combo.firstTextChange = false;

                    combo.Text = "s";
                    Ui.Pump();
                    // The filter list is a MyListBoxEx added to the form itself rather than inside
                    // the combo. Single also checks that only one was added.
                    MyListBoxEx list = form.Controls.OfType<MyListBoxEx>().Single();
                    Assert.True(combo.FilterVisible());
                    // With "s", the list holds 所有 and 上海 but not 其他.
                    string[] found = list.listBox.Items.Cast<string>().ToArray();
                    Assert.Contains("所有", found);
                    Assert.Contains("上海", found);
                    Assert.DoesNotContain("其他", found);

                    combo.Text = "x";
                    Ui.Pump();
                    // "x" leaves exactly one item, 学生.
                    Assert.Equal(new[] { "学生" }, list.listBox.Items.Cast<string>().ToArray());

                    // Nothing matches: the list hides instead of showing empty.
                    combo.Text = "zz";
                    Ui.Pump();
                    // For "zz" nothing matches, so FilterVisible turns false.
                    Assert.False(combo.FilterVisible());

                    // Down moves to the second match and Return chooses it, as the keys reach the focused control.
                    combo.Text = "s";
                    Ui.Pump();
                    // Index 1 exists because the "s" filter was shown above to give at least two
                    // matches.
                    string second = list.listBox.Items[1].ToString();
                    // 0x100 is WM_KEYDOWN. Down is sent to the combo's handle and Return to the
                    // list's handle, one per control, as the keys arrive while each holds focus.
                    Message down = Message.Create(combo.Handle, 0x100, (IntPtr)Keys.Down, IntPtr.Zero);
                    combo.PreProcessMessage(ref down);
                    Message enter = Message.Create(list.listBox.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                    list.listBox.PreProcessMessage(ref enter);
                    // Return writes the highlighted item into the combo and closes the filter.
                    Assert.Equal(second, combo.Text);
                    Assert.False(combo.FilterVisible());

                    // Hiding it is raised to VisibleChanged subscribers.
                    int changed = 0;
                    combo.VisibleChanged += delegate { changed++; };
                    combo.Visible = false;
                    // Setting Visible to false raises VisibleChanged exactly once.
                    Assert.Equal(1, changed);
                }
                // An item drawn while the edit box has no size (no handle yet) shrinks its font to 1 point, not below.
                using (ComboBoxEx bare = new ComboBoxEx { DrawMode = DrawMode.OwnerDrawFixed })
                using (Bitmap canvas = new Bitmap(100, 20))
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    bare.Items.Add("上海");
                    // OnDrawItem is protected, so it is reached through reflection. The combo here
                    // is never shown and has no size, and the test only requires that this draw
                    // does not throw.
                    typeof(ComboBoxEx).GetMethod("OnDrawItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(bare, new object[] { new DrawItemEventArgs(g, bare.Font, new Rectangle(0, 0, 100, 20), 0, DrawItemState.None) });
                }
            });
        }

        [Fact]
        public void MyMessageBoxReturnsThePressedButton()
        {
            Ui.Run(() =>
            {
                List<MyMessageBox> seen = new List<MyMessageBox>();
                // Disposing the timer at the end of the block stops it even if Show returns before
                // it fires.
                using (ClickInMessageBox("btnCancel", seen))
                {
                    // Show blocks here until the timer presses Cancel.
                    DialogResult result = MyMessageBox.Show("确定删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, null);
                    Assert.Equal(DialogResult.Cancel, result);
                }
                // Single also proves that exactly one box was opened.
                Assert.Equal("提示", seen.Single().Text);
            });
        }

        [Fact]
        public void PagingButtonsRaiseTheirEventsAndTheGridShowsTheTable()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    // Paging works from TotalCount and NumPerPage, not from the rows actually
                    // bound.
                    MyDataGridViewPage page = new MyDataGridViewPage { Dock = DockStyle.Fill, NumPerPage = 40 };
                    form.Controls.Add(page);
                    List<string> raised = new List<string>();
                    // The owner's handlers, as RegisterBillApply writes them.
                    page.FirstPage_Clicks += (s, e) => { raised.Add("first"); page.PageIndex = 1; };
                    // The Previous button raises LastPage_Clicks; that event name is what the
                    // handler is wired to.
                    page.LastPage_Clicks += (s, e) => { raised.Add("prev"); if (page.PageIndex > 1) page.PageIndex--; };
                    page.NextPage_Clicks += (s, e) => { raised.Add("next"); if (page.PageIndex < page.PageCount) page.PageIndex++; };
                    page.EndPage_Clicks += (s, e) => { raised.Add("end"); page.PageIndex = page.PageCount; };
                    page.Go_Clicks += (s, e) => { raised.Add("go"); page.PageIndex = long.Parse(page.SearchPage); };
                    Ui.Show(form, 700, 300);

                    DataTable table = new DataTable();
                    table.Columns.Add("BillID");
                    table.Columns.Add("Qty", typeof(long));
                    table.Rows.Add("1001", 10L);
                    table.Rows.Add("1002", 20L);
                    // 95 items at 40 per page make PageCount 3, since 95 / 40 = 2.375 is rounded
                    // up.
                    page.TotalCount = 95L;
                    page.DataSource = table.DefaultView;
                    Ui.Pump();
                    Assert.Equal(2, page.dgvDefine.Rows.Count);
                    Assert.Equal("1002", page.dgvDefine.Rows[1].Cells["BillID"].Value);
                    Assert.Equal(3L, page.PageCount);

                    Func<string, Button> button = name => (Button)page.Controls.Find(name, true)[0];
                    // Two Next clicks from page 1 reach the last page, 3. A third would be stopped
                    // by the handler's bound check.
                    button("btnNext").PerformClick();
                    button("btnNext").PerformClick();
                    Assert.Equal(3L, page.PageIndex);
                    button("btnPrevious").PerformClick();
                    Assert.Equal(2L, page.PageIndex);
                    button("btnFirst").PerformClick();
                    Assert.Equal(1L, page.PageIndex);
                    button("btnEnd").PerformClick();
                    Assert.Equal(3L, page.PageIndex);
                    page.SearchPage = "2";
                    button("btnGo").PerformClick();
                    Assert.Equal(2L, page.PageIndex);
                    Assert.Equal(new[] { "next", "next", "prev", "first", "end", "go" }, raised);
                    // The label reads page 2 of 3 and 95 items in total.
                    Assert.Equal("第2/3页 共95条", page.Controls.Find("labPageInfo", true)[0].Text);

                    // While a query runs the buttons are disabled and raise nothing.
                    page.DisableBtn();
                    button("btnNext").PerformClick();
                    // The count stays at 6: a disabled button raises nothing.
                    Assert.Equal(6, raised.Count);
                    page.EnableBtn();
                    Assert.True(button("btnNext").Enabled);
                }
            });
        }

        /// <summary>
        /// OnKeyPress is protected, so the test derives from MyTextBox to reach it.
        /// </summary>
        private class TypingTextBox : MyTextBox
        {
            /// <summary>A key press as the user types it; true when the character is accepted.</summary>
            public bool Type(char c)
            {
                // Type repeats what the native edit does after a key press. A handled key is
                // dropped, and an unhandled printable character replaces the selection at the
                // caret. Control characters such as backspace are never inserted. The return value
                // tells whether the control accepted the key.
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                if (!e.Handled && !char.IsControl(c))
                {
                    SelectedText = c.ToString();
                }
                return !e.Handled;
            }
        }

        [Fact]
        public void MyTextBoxRefusesWhatItsDataTypeForbidsAndNumericUpDownExStaysInBounds()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    TypingTextBox number = new TypingTextBox { DataType = DataType.Onlynum };
                    TypingTextBox decimalBox = new TypingTextBox { DataType = DataType.Integer, Top = 30 };
                    NumericUpDownEx upDown = new NumericUpDownEx { Minimum = 0, Maximum = 10, Top = 60, Style = ControlStyleEnum.Blue };
                    form.Controls.AddRange(new System.Windows.Forms.Control[] { number, decimalBox, upDown });
                    Ui.Show(form);

                    foreach (char c in "1a2")
                    {
                        number.Type(c);
                    }
                    // The letter is refused and the digits are kept.
                    Assert.Equal("12", number.Text);
                    // Backspace must be accepted so that the user can delete.
                    Assert.True(number.Type('\b'));

                    // 小数: one point only, minus only in front.
                    foreach (char c in "-1.5.2-")
                    {
                        decimalBox.Type(c);
                    }
                    // The second point and the trailing minus are refused, so "-1.5.2-" becomes
                    // "-1.52".
                    Assert.Equal("-1.52", decimalBox.Text);

                    upDown.Value = 10;
                    upDown.UpButton();
                    // UpButton at Maximum leaves the value at 10.
                    Assert.Equal(10m, upDown.Value);
                    upDown.Text = "15";
                    // Text outside the bounds is clamped: 15 becomes 10, and -3 becomes Minimum 0.
                    Assert.Equal(10m, upDown.Value);
                    upDown.Text = "-3";
                    Assert.Equal(0m, upDown.Value);
                }
            });
        }
    }
}
