/*
 * A user control that acts as a filtering drop-down for the ComboBoxEx set in BindingCob. Filter
 * keeps the combo items whose own text or GetPinYin letters contain the combo's text and shows at
 * most six rows; VisibleChanged then places the control just below the combo. Keys that reach
 * ProcessCmdKey, directly or through GetFocus, move the selection. Enter or a click copies the
 * chosen item into the combo, hides the list and raises the combo's text-change event. BindingCob
 * has to be set before Filter or Enter is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace OwnDrawControl.Zenvovel.Control.MyListBox
{
    public partial class MyListBoxEx : UserControl
    {
        public MyListBoxEx()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // Lets the control hide itself when the inner list loses focus to something outside
            // it.
            listBox.LostFocus += new EventHandler(listBox_LostFocus);
           
        }

        /// <summary>
        /// 筛选页面items
        /// </summary>
        public void Filter()
        {
            // Matching uses the combo's current text; an empty text matches every item, since
            // every string contains the empty string.
            List<string> list = GetFilterList(bindingCob.Text, bindingCob);
            //清空下拉项
            listBox.Items.Clear();
            if (list.Count == 0)
            {
                // Nothing matched, so the control stays hidden rather than showing an empty box.
                this.Visible = false;
                return;
            }
            //加焦点条件解决tab建问题
            if (!listBox.scrollV.isFocused() && !listBox.Focused && !this.Focused && !bindingCob.Focused)
            {
                // No part of the control and not the combo has focus, so the matches are not added
                // and the control stays hidden.
                this.Visible = false;
                return;
            }
            listBox.Items.AddRange(list.ToArray());
            this.BringToFront();
            // The list holds at least one item here, so index 0 exists; the first match starts
            // selected, so Enter picks it without any arrow keys.
            listBox.SelectedIndex = 0;
            // Height fits up to six rows: with ItemHeight 12, three matches give 36 pixels and ten
            // give 72, with the rest reached by scrolling.
            if (listBox.Items.Count < 6)
            {
                this.Height = listBox.Items.Count * listBox.ItemHeight;
            }
            else
            {
                this.Height = 6 * listBox.ItemHeight;
            }
            this.Visible = true;
        }

        /// <summary>
        /// listbox鼠标click事件
        /// </summary>
        private void MyListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (bindingCob != null)
            {
                // The flag is set on the combo before its Text changes. The list is hidden before
                // OnTextChangeEvent, so the combo's handler runs with the list closed.
                BindingCob.firstTextChange = true;
                BindingCob.Text = listBox.SelectedItem.ToString();
                this.Visible = false;
                bindingCob.OnTextChangeEvent();
            }
        }

        private void bindingCob_GotFocus(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void bindingCob_LostFocus(object sender, EventArgs e)
        {
            // Under Mono the list is not yet Focused while the combo loses focus to it, but it already contains the focus.
            if (!listBox.scrollV.isFocused() && !listBox.Focused && !this.Focused && !(NativeMethods.IsMono && this.ContainsFocus))
            {
                // The list hides only when focus has gone somewhere other than its scroll bar, the
                // list itself or this control.
                this.Hide();
            }
        }


        #region Keyboards method 键盘方法

        /// <summary>
        /// Every command key is reported as handled by returning true, whether or not the list is
        /// visible, so none goes on to base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            //当listbox可见情况
            if (this.Visible)
            {
                // Rows visible at once, by integer division: a 72-pixel list with 12-pixel items
                // gives 6.
                int pageSize=listBox.Height / listBox.ItemHeight;
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.Up:
                        // Up from the first item, or with no selection (-1), wraps to the last
                        // item; Down from the last wraps to the first.
                        if (listBox.SelectedIndex > 0)
                        {
                            listBox.SelectedIndex -= 1;
                        }
                        else
                        {
                            listBox.SelectedIndex = listBox.Items.Count - 1;
                        }
                        break; 

                    case System.Windows.Forms.Keys.Down:
                        if (listBox.SelectedIndex < listBox.Items.Count - 1)
                        {
                            listBox.SelectedIndex += 1;
                        }
                        else
                        {
                            listBox.SelectedIndex = 0;
                            
                        }
                        break;
                    //翻页上（进行相对翻页）
                    case System.Windows.Forms.Keys.PageUp:
                        // Moves up a page, stopping at 0: with pageSize 6, index 8 goes to 2 and
                        // index 5 goes to 0.
                        if (listBox.SelectedIndex > pageSize)
                        {
                            listBox.SelectedIndex -= pageSize;
                        }
                        else
                        {
                            listBox.SelectedIndex = 0;

                        }
                        break; 
                     //翻页下
                    case System.Windows.Forms.Keys.PageDown:
                        // Moves down a page, stopping at the last item: with 20 items and pageSize
                        // 6, index 10 goes to 16 and index 15 goes to 19.
                        if (listBox.SelectedIndex < listBox.Items.Count - pageSize)
                        {
                            listBox.SelectedIndex += pageSize;
                        }
                        else
                        {
                            listBox.SelectedIndex = listBox.Items.Count-1;
                        }
                        break;

                    case System.Windows.Forms.Keys.Enter:
                        // Commits the selection the same way MyListBox_MouseClick does.
                        BindingCob.firstTextChange = true;
                        BindingCob.Text = listBox.SelectedItem.ToString();
                        this.Visible = false;
                        bindingCob.OnTextChangeEvent();
                         break;
                    case System.Windows.Forms.Keys.Right:
                        break;
                    default:
                        break;
                }
                // After any key while the list is visible, focus moves into the inner list.
                listBox.Focus();
            }
            return true;
        }

        /// <summary>
        /// 将方向键传递给内部listbox
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        internal void GetFocus(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Lets callers in this assembly push a key through the same navigation; the returned
            // flag is discarded.
            ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        private void listBox_LostFocus(object sender, EventArgs e)
        {
            // Losing focus to the scroll bar, this control or the combo keeps the list open;
            // anything else hides it.
            if (!listBox.scrollV.isFocused()&&!this.Focused&&!bindingCob.Focused)
            {
                this.Hide();
            }
        }

        private void MyListBoxEx_VisibleChanged(object sender, EventArgs e)
        {
            // Without a bound combo or a parent there is nothing to position against.
            if (bindingCob == null||this.Parent==null)
            {
                return;
            }

            // A scroll style stored statically on MyListBox, when set, is applied to this list
            // every time visibility changes.
            if (MyListBox.scrollStyleStatic != null)
            {
                listBox.SetScrollVStyle(MyListBox.scrollStyleStatic);
            }
            if (this.Visible)
            {
                Point point = new Point();
                Point parentPoint = new Point();
                point = bindingCob.PointToScreen(new Point(0, 0));
                parentPoint = this.Parent.PointToScreen(new Point(0, 0));
                // The combo's screen origin is converted into parent coordinates and shifted down
                // by the combo's height plus one pixel. A combo at screen (300,200) with height
                // 22, in a parent at (250,150), puts the list at (50,73).
                this.Location = new Point(point.X - parentPoint.X, point.Y - parentPoint.Y+ bindingCob.Height + 1);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        internal List<string> GetFilterList(string id, ComboBox cbo)
        {
            List<string> itemList = new List<string>();

            foreach (string item in cbo.Items)
            {
                // string.Contains is ordinal and case-sensitive, so the typed text must match the
                // item or its letters exactly, including case.
                if ((GetPinYin(item).Contains(id)) || (item.Contains(id)))
                {
                    itemList.Add(item);
                }
            }
            // Matches come back sorted by the default string comparer, not in combo order.
            itemList.Sort();
            return itemList;
        }

        /// <summary>
        /// 获取文字的拼音首字母
        /// </summary>
        /// <param name="name">待获取文字</param>
        /// <returns>返回合成字母</returns>
        internal string GetPinYin(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            try
            {
                string result = string.Empty;
                char[] arrChar = name.ToCharArray();
                foreach (char word in arrChar)
                {
                    // Characters up to 255 are kept unchanged and all others go through Convert,
                    // so the result has one character per input character.
                    if (word <= 255 && word >= 0)
                    {
                        result = result + word;
                    }
                    else
                    {
                        result = result + Convert(word);
                    }
                }
                return result;
            }
            catch (Exception)
            {
                // Any exception during conversion makes the whole result empty, and the item can
                // then match only by its own text.
                return string.Empty;
            }
           
        }

        /// <summary>
        /// 拼音转换
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private char Convert(char source)
        {
            // The character's UTF-16 bytes are the input that Encoding.Convert turns into GB2312
            // bytes.
            System.Text.Encoding gb = System.Text.Encoding.Unicode;
            byte[] unicodeBytes = gb.GetBytes(new char[] { source });

            byte[] ascbytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding("GB2312"), unicodeBytes);

            // The first two GB2312 bytes form one number, high byte first: bytes 176 and 161 give
            // 176·256 + 161 = 45217, which falls in the first range and yields 'a'. A value
            // outside every range yields '\0'.
            int letter = ascbytes[0] * 256 + ascbytes[1];
            if (In(45217, 45252, letter))
                return 'a';
            else if (In(45253, 45760, letter))
                return 'b';
            else if (In(45761, 46317, letter))
                return 'c';
            else if (In(46318, 46825, letter))
                return 'd';
            else if (In(46826, 47009, letter))
                return 'e';
            else if (In(47010, 47296, letter))
                return 'f';
            else if (In(47297, 47613, letter))
                return 'g';
            else if (In(47614, 48118, letter))
                return 'h';
            else if (In(48119, 49061, letter))
                return 'j';
            else if (In(49062, 49323, letter))
                return 'k';
            else if (In(49324, 49895, letter))
                return 'l';
            else if (In(49896, 50370, letter))
                return 'm';
            else if (In(50371, 50613, letter))
                return 'n';
            else if (In(50614, 50621, letter))
                return 'o';
            else if (In(50622, 50905, letter))
                return 'p';
            else if (In(50906, 51386, letter))
                return 'q';
            else if (In(51387, 51445, letter))
                return 'r';
            else if (In(51446, 52217, letter))
                return 's';
            else if (In(52218, 52697, letter))
                return 't';
            else if (In(52698, 52979, letter))
                return 'w';
            else if (In(52980, 53688, letter))
                return 'x';
            else if (In(53689, 54480, letter))
                return 'y';
            else if (In(54481, 55289, letter))
                return 'z';
            return '\0';
        }


        /// <summary>
        /// 判断值是否位于区间内
        /// </summary>
        /// <param name="Lp">低位</param>
        /// <param name="Hp">高位</param>
        /// <param name="Value">值</param>
        /// <returns></returns>
        private bool In(int Lp, int Hp, int Value)
        {
            // Both bounds are inclusive.
            return ((Value <= Hp) && (Value >= Lp));
        }


    }
}
