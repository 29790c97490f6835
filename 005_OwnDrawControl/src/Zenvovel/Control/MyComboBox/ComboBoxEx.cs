/*
 * A ComboBox that paints its own frame, background and drop-down button by taking over WM_PAINT,
 * owner-draws list items with its own highlight colours, and widens the drop-down to fit the
 * longest item. WndProc sends each paint to WmPaint, which wraps RenderComboBox (plus RenderText
 * for DropDownList) in BeginPaint/EndPaint, and RenderComboBox takes the Win7 path or the flat
 * path. Button bounds, pressed state and the edit child's handle come from the native
 * GetComboBoxInfo call. Typed text raises TextChanged, which drives a MyListBoxEx filter list
 * placed on the top-level ancestor, and ProcessCmdKey hands navigation keys to it while visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyComboBox;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// This <see cref="ComboBox"/> enables drawing the button.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public class ComboBoxEx : ComboBox
    {
        #region Private Variable
        //Edit Handle
        private IntPtr editHandle;

        /// <summary>
        /// Hover or pressed state set through ButtonState; RenderComboBox uses it only when the
        /// native button is not reported as pressed.
        /// </summary>
        private ControlState controlState = ControlState.Normal;

        //下拉按钮的背景颜色
        private Color baseColor = System.Drawing.Color.FromArgb(236, 233, 216);
        //边框颜色
        private Color borderColor = System.Drawing.Color.FromArgb(172, 168, 153);
        //向下箭头的颜色
        private Color arrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
        //鼠标正中控件的颜色
        private Color mouseOverBorderColor = Color.FromArgb(236, 233, 216);
        //是否显示边框颜色
        private bool isShowBorderColor = false;
        /// <summary>
        /// Re-entrancy guard for WmPaint: while it is true, a nested WM_PAINT falls through to the
        /// default combo box painting instead of being custom-drawn again.
        /// </summary>
        private bool bPainting = false;

        // 字体距离边框的距离
        private int textPadValue = 2;
        // 字体距离左边框的距离
        private int paddingLeft = 3;

        /// <summary>
        /// Pixels trimmed from the top and bottom of the button, edit and background rectangles;
        /// the flat background fills that band with the parent's colour.
        /// </summary>
        private int padValue;

        /// <summary>
        /// Fill colour for highlighted rows in OnDrawItem, drawn over the BackColor fill.
        /// </summary>
        private Color itemBackColor = Color.DodgerBlue;
        /// <summary>
        /// Text colour for rows, used only while IsDefineItemForeColor is true.
        /// </summary>
        private Color itemForeColor = Color.White;

        /// <summary>
        /// Top-level ancestor, found on the first qualifying text change and null until then; it
        /// becomes the filter list's parent.
        /// </summary>
        private System.Windows.Forms.Control baseControl;

        /// <summary>
        /// Win7 selects the gradient painting path in RenderComboBox; every other value uses the
        /// flat path.
        /// </summary>
        private ControlStyleEnum style = ControlStyleEnum.Win8;
        private bool isDefineItemForeColor;

        /// <summary>
        /// Set by OnMouseWheel so the next TextChanged, raised by the wheel changing the selection,
        /// does not run the filter; the handler clears it again.
        /// </summary>
        private bool isMouseWheel = false;
        /// <summary>
        /// Created with the control but parented, coloured and sized lazily in
        /// ComboBoxEx_TextChanged; hidden on any visibility change and whenever the native
        /// drop-down opens.
        /// </summary>
        private MyListBoxEx filterListBox = new MyListBoxEx();

        /// <summary>
        /// When true, DefWndProc drops message 522 instead of passing it to the default procedure.
        /// </summary>
        public bool IsWheelStop = false;

        /// <summary>
        /// 选择项的前景色
        /// </summary>
        [Description("选择项的前景色")]
        [Browsable(true)]
        public Color ItemForeColor
        {
            get { return itemForeColor; }
            // No repaint here; the new colour appears the next time list items are drawn.
            set { itemForeColor = value; }
        }

        /// <summary>
        /// 选择项的前景色是否使用自定义颜色
        /// </summary>
        [Browsable(true), Description("选择项的前景色是否使用自定义颜色")]
        public bool IsDefineItemForeColor
        {
            get { return isDefineItemForeColor; }
            set { isDefineItemForeColor = value; }
        }
        #endregion

        /// <summary>
        /// InitializeComponent runs first so DrawMode is already OwnerDrawFixed; ItemHeight is
        /// copied to the filter list once, here, at construction.
        /// </summary>
        public ComboBoxEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            IntegralHeight = false;
            filterListBox.Visible = false;
            filterListBox.BindingCob = this;
            filterListBox.listBox.ItemHeight = ItemHeight;
            filterListBox.listBox.isCobBind = true;
            // Both handlers serve the filter list: TextChanged may show it and DropDown hides it.
            this.TextChanged += new EventHandler(ComboBoxEx_TextChanged);
            DropDown += new EventHandler(ComboBoxEx_DropDown);
        }

        #region Public Properties
        /// <summary>
        /// 当前应用的系统
        /// </summary>
        [Description("当前应用的系统")]
        [Browsable(true)]
        public ControlStyleEnum Style
        {
            get
            {
                return style;
            }
            set
            {
                // Repaints on every assignment, even with an unchanged value, unlike the colour
                // setters below.
                style = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 当前控件下拉按钮的背景颜色
        /// </summary>
        [Description("当前控件下拉按钮的背景颜色")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "236, 233, 216")]
        public Color BaseColor
        {
            get { return baseColor; }
            set
            {
                // Assigning the same colour does not repaint; only a real change invalidates the
                // control.
                if (baseColor != value)
                {
                    baseColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 当前控件的边框的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "172, 168, 153")]
        [Browsable(true)]
        [Description("当前控件的边框的颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 当前控件鼠标进入控件的边框的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "236, 233, 216")]
        [Browsable(true)]
        [Description("当前控件鼠标进入控件的边框的颜色")]
        public Color MouseOverBorderColor
        {
            get { return mouseOverBorderColor; }
            // No repaint: this colour is read only by the direct border drawing in the mouse enter
            // and move handlers.
            set { mouseOverBorderColor = value; }
        }

        /// <summary>
        /// 是否显示边框颜色
        /// </summary>
        [Browsable(true)]
        [Description("是否显示边框颜色")]
        [DefaultValue(false)]
        public bool IsShowBorderColor
        {
            get { return isShowBorderColor; }
            // Read by the mouse handlers and by the flat background; setting it does not repaint
            // by itself.
            set { isShowBorderColor = value; }
        }
        /// <summary>
        /// 字体距离边框的距离
        /// </summary>
        [Description("字体距离边框的距离")]
        [Browsable(true)]
        [DefaultValue(2)]
        public int TextPadValue
        {
            get { return textPadValue; }
            // Left inset of the DropDownList text area computed in EditRect; the control repaints
            // at once.
            set
            { textPadValue = value; Invalidate(); }
        }

        /// <summary>
        /// 字体距离左边框的距离
        /// </summary>
        [Description("字体距离左边框的距离")]
        [DefaultValue(3)]
        [Browsable(true)]
        public int PaddingLeft
        {
            get { return paddingLeft; }
            // Extra left gap added to EditRect.X by OnDrawItem and RenderText before drawing text.
            set { paddingLeft = value; Invalidate(); }
        }
        /// <summary>
        /// 向下箭头的颜色
        /// </summary>
        [Description("向下箭头的颜色")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "0, 0, 0")]
        public Color ArrowColor
        {
            get { return arrowColor; }
            set
            {
                if (arrowColor != value)
                {
                    arrowColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 控件的状态
        /// </summary>
        [Description("控件的状态")]
        [Browsable(true)]
        internal ControlState ButtonState
        {
            get { return controlState; }
            set
            {
                // Only a real change repaints, and only ButtonRect is invalidated, so repeated
                // resets to Normal from OnMouseUp cost nothing after the first.
                if (controlState != value)
                {
                    controlState = value;
                    Invalidate(ButtonRect);
                }
            }
        }

        /// <summary>
        /// 当前控件的缩放尺寸
        /// </summary>
        [Browsable(true)]
        [Description("当前控件的缩放尺寸")]
        public int PadValue
        {
            get { return padValue; }
            set { padValue = 0; }
        }

        /// <summary>
        /// 下拉选择项的背景颜色
        /// </summary>
        [Description("下拉选择项的背景颜色")]
        [Browsable(true)]
        public Color ItemBackColor
        {
            get { return itemBackColor; }
            set { itemBackColor = value; }
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// 下拉按钮的位置和大小
        /// </summary>
        internal Rectangle ButtonRect
        {
            get
            {
                // The native combo box is queried on every read, so nothing is cached; the inflate
                // then trims padValue from the top and bottom.
                Rectangle rect = GetDropDownButtonRect();
                //调整下拉按钮的大小
                rect.Inflate(0, -padValue);
                return rect;
            }
        }

        /// <summary>
        /// 下拉按钮的状态
        /// </summary>
        internal bool ButtonPressed
        {
            //句柄已创建且下拉按钮处于按下状态
            get { return IsHandleCreated && GetComboBoxButtonPressed(); }
        }

        /// <summary>
        /// 编辑框句柄
        /// </summary>
        internal IntPtr EditHandle
        {
            get { return editHandle; }
        }

        /// <summary>
        /// 编辑框大小和位置
        /// </summary>
        internal Rectangle EditRect
        {
            get
            {
                // DropDownList has no edit child, so the text area is computed: from TextPadValue
                // to the button's left edge, full height less padValue at each end. Example:
                // TextPadValue 2, padValue 0, button X 100 and Height 21 give (2, 0, 98, 21).
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    Rectangle rect = new Rectangle(TextPadValue, padValue, ButtonRect.X - TextPadValue, Height - padValue * 2);
                    //如果布局是从右往左的，要考虑按钮的距离
                    if (RightToLeft == RightToLeft.Yes)
                        rect.X += ButtonRect.Right;
                    return rect;
                }
                else
                {
                    //获取编辑框句柄的位置或者大小
                    if (IsHandleCreated && EditHandle != IntPtr.Zero)
                    {
                        // GetWindowRect yields screen coordinates, hence RectangleToClient below;
                        // before the handle or edit child exists the result is Rectangle.Empty,
                        // whose zero height makes the font-shrinking loops stop only at 1 point.
                        NativeMethods.RECT rect = new NativeMethods.RECT();
                        NativeMethods.GetWindowRect(EditHandle, ref rect);
                        Rectangle resultRect = rect.Rect;
                        resultRect.Inflate(0, -padValue);
                        //转换点的坐标为用户区坐标
                        return this.RectangleToClient(resultRect);

                    }
                    else
                        return Rectangle.Empty;
                }
            }
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// 重写该事件或重写OnDrawItem方法可渲染指定的下拉列表项。
        /// </summary>
        /// <param name="e">事件数据</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            //DrawMode模式为OwnerDrawFixed且下拉列表项的索引大于-1
            if (DrawMode == DrawMode.OwnerDrawFixed && e.Index >= 0)
            {
                Font font = e.Font;
                // Shrink example: a 12 pt item measuring 18 px tall in a 16 px edit area is
                // remeasured at 11 pt, then 10 pt, until it measures under 16 px or reaches 1 pt.
                SizeF size = e.Graphics.MeasureString(Items[e.Index].ToString(), font);
                // Shrinks the font by 1 point at a time until the text height is below the edit
                // height, but not below 1 point, which an empty edit rectangle would ask for.
                while (size.Height >= EditRect.Height && font.Size > 1)
                {
                    font = new Font(font.FontFamily, font.Size - 1);
                    size = e.Graphics.MeasureString(Items[e.Index].ToString(), font);
                }
                //背景色填充整个事件的像素区域
                e.Graphics.FillRectangle(new SolidBrush(BackColor), e.Bounds);
                //默认前景色为控件的前景色
                Color foreColor = isDefineItemForeColor ? itemForeColor : ForeColor;
                //是否为下拉列表第一项
                if (e.Bounds.Y != 0 && e.Bounds.Y / ItemHeight == 0)
                {
                    // Rows whose Y lies between 1 and ItemHeight - 1 use the control's ForeColor
                    // even with a custom item colour; with ItemHeight 15, Y = 3 gives 3 / 15 = 0
                    // and takes this branch, while Y = 0 and Y = 15 do not.
                    foreColor = ForeColor;
                }

                //高亮状态
                if (4881 == (short)e.State || 785 == (short)e.State ||
                    1 == (short)e.State || 16 == (short)e.State ||
                    17 == (short)e.State || 769 == (short)e.State ||
                    (short)e.State % 2 == 1)
                {
                    // Every listed state value except 16 is odd, so the test amounts to: lowest
                    // state bit set, or the state exactly 16.
                    e.Graphics.FillRectangle(new SolidBrush(itemBackColor), e.Bounds);
                }
                // 根据指定的坐标将指定的 String 在指定的 Graphics 上使用指定的 Brush 和 Font 对象进行绘制。
                Rectangle rect = new Rectangle(EditRect.X + paddingLeft,
                                               e.Bounds.Y + (int)(e.Bounds.Height - size.Height) / 2,
                                               e.Bounds.Width - paddingLeft,
                                               (int)size.Height);
                // Only rect.Location is used, so the text is not clipped to the row width; X lines
                // up with the edit text, and Y centres it, e.g. a 20 px row with 15 px text gives
                // (20 - 15) / 2 = 2 after truncation.
                e.Graphics.DrawString(Items[e.Index].ToString(), font, new SolidBrush(foreColor), rect.Location);
            }
            else
            {
                // Any other DrawMode, or Index -1 where there is no item to draw, takes the
                // default handling.
                base.OnDrawItem(e);
            }
        }

        private void DrawScroll(DrawItemEventArgs e)
        {
            if (MaxDropDownItems < Items.Count)
            {
                if (e.Bounds.Y < e.Bounds.Height)
                {
                    int currentScroll = e.Index;
                    int showBarHeight = ItemHeight * MaxDropDownItems;
                    int allHeight = ItemHeight * Items.Count;
                    int scrollBarShowHeight = showBarHeight * showBarHeight / allHeight;
                    if (scrollBarShowHeight < 10)
                    {
                        scrollBarShowHeight = 10;
                    }
                    int barPos = currentScroll * showBarHeight / Items.Count;
                    //已显示竖线宽度
                    e.Graphics.FillRectangle(new SolidBrush(BackColor), new Rectangle(e.Bounds.X + e.Bounds.Width, 0, 17, showBarHeight));
                    //已显示竖线位置
                    e.Graphics.FillRectangle(new SolidBrush(ForeColor), new Rectangle(e.Bounds.X + e.Bounds.Width, barPos, 17, scrollBarShowHeight));
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The edit child's handle is captured once, after the native window exists; EditRect
            // depends on it for the DropDown style.
            NativeMethods.ComboBoxInfo info = GetComboBoxInfo();
            //编辑窗体句柄
            editHandle = info.hwndEdit;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // base.OnDropDown raises DropDown first, so ComboBoxEx_DropDown has already hidden the
            // filter list before the width is recomputed.
            AdjustComboBoxDropDownListWidth();
        }

        /// <summary>
        /// 动态调节下拉列表宽度
        /// </summary>
        private void AdjustComboBoxDropDownListWidth()
        {
            Graphics g = null;
            Font font = null;
            try
            {
                // Starting from the control width means the drop-down is never set narrower than
                // the combo box itself.
                int width = this.Width;

                g = this.CreateGraphics();
                font = this.Font;

                //垂直滚动条宽度
                int vertScrollBarWidth = (this.Items.Count > this.MaxDropDownItems)
                                          ? SystemInformation.VerticalScrollBarWidth : 0;

                //新的宽度
                int newWidth;
                foreach (object s in this.Items)
                {
                    // Null items are skipped, since calling ToString on them would throw.
                    if (s == null)
                    {
                        continue;
                    }
                    // The scroll bar width is added to every item when the list will scroll.
                    // Example: Width 120, widest item 150 px, 10 items with MaxDropDownItems 8 and
                    // a 17 px scroll bar give 167.
                    newWidth = (int)g.MeasureString(s.ToString().Trim(), font).Width
                               + vertScrollBarWidth;

                    if (width < newWidth)
                    {
                        width = newWidth;
                    }
                }
                //根据最大项测得的宽度重新设置DropDownWidth，让Item长度自适应
                this.DropDownWidth = width;
            }
            catch { }
            finally
            {
                // Only the Graphics is disposed, since the font is the control's own Font; an
                // exception while measuring is swallowed and leaves DropDownWidth unchanged.
                if (g != null)
                    g.Dispose();
            }
        } 

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point pt = e.Location;
            if (isShowBorderColor)
            {
                // Draws straight to the screen outside the paint cycle, so the hover border lasts
                // only until the next WM_PAINT redraws the frame.
                Rectangle rect = ClientRectangle;
                rect.Inflate(0, -padValue);
                using (Graphics g = CreateGraphics())
                {
                    System.Windows.Forms.ControlPaint.DrawBorder(g, rect, mouseOverBorderColor, ButtonBorderStyle.Solid);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (isShowBorderColor)
            {
                Rectangle rect = ClientRectangle;
                rect.Inflate(0, -padValue);
                using (Graphics g = CreateGraphics())
                {
                    System.Windows.Forms.ControlPaint.DrawBorder(g, rect, mouseOverBorderColor, ButtonBorderStyle.Solid);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (isShowBorderColor)
            {
                Rectangle rect = ClientRectangle;
                rect.Inflate(0, -padValue);
                using (Graphics g = CreateGraphics())
                {
                    // Restores the normal border colour over the same rectangle the enter and move
                    // handlers drew on.
                    System.Windows.Forms.ControlPaint.DrawBorder(g, rect, borderColor, ButtonBorderStyle.Solid);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Resetting to Normal repaints the button area only if the state was different.
            base.OnMouseUp(e); ButtonState = ControlState.Normal;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Any visibility change hides the filter list.
            filterListBox.Visible = false;
            base.OnVisibleChanged(e);
        }


        protected override void WndProc(ref Message m)
        {
            // Only WM_PAINT is intercepted; every other message keeps the default combo box
            // behaviour.
            switch (m.Msg)
            {
                case NativeMethods.WM_PAINT: //绘制控件
                    WmPaint(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 处理WM_PAINT消息，绘制控件
        /// </summary>
        /// <param name="m"></param>
        private void WmPaint(ref Message m)
        {
            //If the style is a Simple ComboBox
            if ((int)DropDownStyle == (int)ComboBoxStyle.Simple)
            {
                // Simple style keeps the system painting entirely.
                base.WndProc(ref m);
                return;
            }
            //If the style is a DropDown
            else if (DropDownStyle == ComboBoxStyle.DropDown)
            {
                if (bPainting == false)
                {
                    // BeginPaint/EndPaint validate the update region, which stops Windows from
                    // posting the same WM_PAINT again; the drawing itself goes through
                    // CreateGraphics, not the PAINTSTRUCT's device context.
                    NativeMethods.PAINTSTRUCT ps = new NativeMethods.PAINTSTRUCT();
                    bPainting = true;
                    NativeMethods.BeginPaint(m.HWnd, ref ps);
                    RenderComboBox(ref m);
                    NativeMethods.EndPaint(m.HWnd, ref ps);
                    bPainting = false;
                    // A nonzero result marks the message handled; base.WndProc is not called, so
                    // the system frame is not painted over the custom one.
                    m.Result = NativeMethods.TRUE;
                }
                else
                {
                    base.WndProc(ref m);
                    return;
                }
            }
            //If the style is a DropDownList
            else
            {

                if (bPainting == false)
                {
                    NativeMethods.PAINTSTRUCT ps = new NativeMethods.PAINTSTRUCT();
                    bPainting = true;
                    NativeMethods.BeginPaint(m.HWnd, ref ps);
                    RenderComboBox(ref m);
                    // DropDownList has no edit child to show the selection, so the text is drawn
                    // here after the frame.
                    RenderText(ref m);
                    NativeMethods.EndPaint(m.HWnd, ref ps);
                    bPainting = false;
                    m.Result = NativeMethods.TRUE;
                }
                else
                {
                    base.WndProc(ref m);
                    return;
                }
            }
        }

        /// <summary>
        /// Same shrink-to-fit rule as OnDrawItem, applied to Text; the extra 2 px shifts it below
        /// true centre, and drawing into the whole rect clips or wraps it to the edit width.
        /// </summary>
        private void RenderText(ref Message m)
        {
            using (Graphics g = CreateGraphics())
            {
                Font font = Font;
                SizeF size = g.MeasureString(Text, font);
                while (size.Height >= EditRect.Height && font.Size > 1)
                {
                    font = new Font(font.FontFamily, font.Size - 1);
                    size = g.MeasureString(Text, font);
                }
                //根据指定的坐标将指定的 String 在指定的 Graphics 上使用指定的 Brush 和 Font 对象进行绘制。
                Rectangle rect = new Rectangle(EditRect.X + paddingLeft,
                                               EditRect.Y + (int)(EditRect.Height - size.Height) / 2 + 2,
                                               EditRect.Width - paddingLeft,
                                               (int)size.Height);
                g.DrawString(Text, font, new SolidBrush(ForeColor), rect);
            }
        }

        private void RenderText(int index)
        {
            using (Graphics g = CreateGraphics())
            {
                Font font = Font;
                SizeF size = g.MeasureString(Items[index].ToString(), font);
                while (size.Height >= EditRect.Height && font.Size > 1)
                {
                    font = new Font(font.FontFamily, font.Size - 1);
                    size = g.MeasureString(Items[index].ToString(), font);
                }
                //根据指定的坐标将指定的 String 在指定的 Graphics 上使用指定的 Brush 和 Font 对象进行绘制。
                Rectangle rect = new Rectangle(EditRect.X + paddingLeft,
                                               EditRect.Y + (int)(EditRect.Height - size.Height) / 2,
                                               EditRect.Width - paddingLeft,
                                               (int)size.Height);
                g.FillRectangle(new SolidBrush(BackColor), rect);
                g.DrawString(Items[index].ToString(), font, new SolidBrush(ForeColor), rect.Location);
            }
        }

        /// <summary>
        /// 重绘控件
        /// </summary>
        /// <param name="m"></param>
        private void RenderComboBox(ref Message m)
        {
            //控件矩形
            Rectangle controlRect = new Rectangle(Point.Empty, Size);
            //下拉按钮矩形
            Rectangle dropDownRect = ButtonRect;
            // The native pressed flag overrides ButtonState, so a held-down button draws pressed
            // even if no mouse handler set the state.
            ControlState state = ButtonPressed ?
                                        ControlState.Pressed :
                                        ButtonState;
            using (Graphics g = CreateGraphics())
            {
                // The Win7 order matters: background, then button, then the 1 px border last so
                // neither fill covers it.
                if (style == ControlStyleEnum.Win7)
                {
                    DrawComboBoxBackgroundWin7(g, controlRect, dropDownRect);
                    DrawConboBoxDropDownButtonWin7(g, ButtonRect, state);
                    RenderConboBoxBorder(g, controlRect);
                }
                else
                {
                    // Win8 and the other flat styles (Normal, Default, red0 ...).
                    DrawComboBoxBackgroundWin8(g, controlRect, dropDownRect);
                    DrawConboBoxDropDownButtonWin8(g, dropDownRect, state);
                }
            }
        }


        private void RenderConboBoxBorder(Graphics g, Rectangle rect)
        {
            //边框颜色
            Color borderColor = Enabled ? this.borderColor : SystemColors.ControlDarkDark;
            using (Pen pen = new Pen(borderColor))
            {
                // Shrinking by 1 keeps the right and bottom lines inside the control, since
                // DrawRectangle covers Width + 1 by Height + 1 pixels.
                rect.Width -= 1;
                rect.Height -= 1;
                g.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// 画comoBox的背景图片
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rect">控件矩形</param>
        /// <param name="buttonRect">下拉矩形</param>
        private void DrawComboBoxBackgroundWin7(Graphics g, Rectangle rect, Rectangle buttonRect)
        {
            //背景色
            Color backgroundColor = Enabled ? BackColor : SystemColors.Control;
            using (SolidBrush brush = new SolidBrush(backgroundColor))
            {
                // Both rectangles are inset 1 px so the border line is left unpainted; excluding
                // the button and edit areas leaves only the ring between them for BackColor.
                buttonRect.Inflate(-1, -1);
                rect.Inflate(-1, -1);
                using (Region region = new Region(rect))
                {
                    region.Exclude(buttonRect);
                    region.Exclude(EditRect);
                    g.FillRegion(brush, region);
                }
            }
        }

        /// <summary>
        /// 重画背景色，以进行自定义样式
        /// </summary>
        private void DrawComboBoxBackgroundWin8(Graphics g, Rectangle rect, Rectangle buttonRect)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                // The whole rectangle first gets the parent's colour so the padValue bands above
                // and below rectBack blend with the surroundings; rectBack is then filled with
                // BackColor.
                if (Parent != null)
                {
                    //背景色
                    g.FillRectangle(new SolidBrush(Parent.BackColor), rect);
                }
                else
                {
                    g.FillRectangle(brush, rect);
                }
                Rectangle rectBack = rect;
                rectBack.Inflate(0, -padValue);
                //绘制背景色
                g.FillRectangle(brush, rectBack);
                //绘制边框，如果需要
                if (isShowBorderColor)
                {
                    // Width and height minus 1 keep the border line inside rectBack.
                    g.DrawRectangle(new Pen(new SolidBrush(borderColor)), new Rectangle(rectBack.X, rectBack.Y, rectBack.Width - 1, rectBack.Height - 1));
                }
            }
        }

        private void DrawConboBoxDropDownButtonWin7(Graphics g, Rectangle buttonRect, ControlState state)
        {
            //下拉按钮底色
            Color buttonBackColor;
            //渐变色
            Color gradient = Color.FromArgb(160, 250, 250, 250);
            //Win7与Vista
            Color borderColor = Enabled ?
                this.borderColor : System.Drawing.SystemColors.ControlDarkDark;

            Color baseColor = Enabled ? BaseColor : System.Drawing.SystemColors.ControlDarkDark;

            Rectangle rect = buttonRect;
            if (Enabled)
            {
                switch (state)
                {
                    case ControlState.Hover:
                        buttonBackColor = RenderHelper.GetColor(BaseColor, 0, -33, -22, -13);
                        break;
                    case ControlState.Pressed://按下的颜色
                        buttonBackColor = RenderHelper.GetColor(BaseColor, 0, -65, -47, -25);
                        break;
                    default:
                        buttonBackColor = BaseColor;
                        break;
                }
            }
            buttonBackColor = BackColor;
            // Inset 1 px so the button fill leaves the frame border visible.
            rect.Inflate(-1, -1);

            //绘制按下后下拉按钮背景色与渐变颜色
            RenderHelper.RenderBackgroundInternalWin7(g, rect, buttonBackColor, borderColor, gradient, RoundStyle.None, 0, 0.45f, true, false, LinearGradientMode.Vertical, FlatStyle);

            //绘制箭头颜色
            using (SolidBrush brush = new SolidBrush(ArrowColor))
            {
                DrawArrowInternalWin7(g, rect, brush);
            }
        }

        private void DrawConboBoxDropDownButtonWin8(Graphics g, Rectangle buttonRect, ControlState state)
        {
            //下拉按钮底色
            Color buttonBackColor;
            //边框色



            buttonBackColor = BaseColor;
            Color borderColor = this.borderColor;
            Color baseColor = this.baseColor;

            RenderHelper.DrawFlatStyleWin8(padValue, g, buttonRect, baseColor, Parent.BackColor, borderColor, BackColor, RoundStyle.None, 0, 0.45f, false, false, LinearGradientMode.Vertical);

            //绘制箭头颜色
            using (SolidBrush brush = new SolidBrush(ArrowColor))
            {
                // ButtonRect was trimmed by padValue; inflating by the same amount restores the
                // full height so the arrow centres on the whole control.
                buttonRect.Inflate(0, padValue);
                DrawArrowInternalWin8(g, buttonRect, brush, state);
            }
        }

        #region ========================绘制箭头=============================
        /// <summary>
        /// Win7_Vista三角箭头颜色
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="dropDownRect">按钮</param>
        /// <param name="brush">画刷</param>
        internal void DrawArrowInternalWin7(Graphics g, Rectangle dropDownRect, Brush brush)
        {
            // Fixed-size arrow around the rectangle centre: for centre (110, 10) the points are
            // (107, 9), (115, 9) and (110, 13).
            Point point = new Point((dropDownRect.Left + dropDownRect.Width / 2),
                                     (dropDownRect.Top + dropDownRect.Height / 2));
            Point[] arrow = null;
            //"▼"画三角箭头
            Point[] pt = new Point[3];
            pt[0] = new Point((point.X - 3), (point.Y - 1));
            pt[1] = new Point((point.X + 5), (point.Y - 1));
            pt[2] = new Point(point.X, (point.Y + 3));
            arrow = pt;

            g.FillPolygon(brush, arrow);
        }

        /// <summary>
        /// Win8三角箭头颜色
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="dropDownRect">按钮</param>
        /// <param name="brush">画刷</param>
        internal void DrawArrowInternalWin8(Graphics g, Rectangle dropDownRect, Brush brush, ControlState state)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            // The arrow scales with the rectangle: width / 4 to each side and height / 8 above and
            // below centre. A 16 x 20 rectangle at (100, 0) has centre (108, 10) and points (104,
            // 8), (108, 12), (112, 8).
            Point point = new Point((dropDownRect.Left + dropDownRect.Width / 2),
                                     (dropDownRect.Top + dropDownRect.Height / 2));
            Point[] arrow = null;
            //"▼"画三角箭头
            Point[] pt = new Point[3];
            pt[0] = new Point((point.X - dropDownRect.Width / 4), (point.Y - dropDownRect.Height / 8));
            pt[1] = new Point((point.X), (point.Y + dropDownRect.Height / 8));
            pt[2] = new Point(point.X + dropDownRect.Width / 4, (point.Y - dropDownRect.Height / 8));
            arrow = pt;

            g.FillPolygon(brush, arrow);
        }
        #endregion

        /// <summary>
        /// 获取编辑框信息
        /// </summary>
        /// <returns></returns>
        private NativeMethods.ComboBoxInfo GetComboBoxInfo()
        {
            NativeMethods.ComboBoxInfo info = new NativeMethods.ComboBoxInfo();
            // cbSize must hold the struct size before the native call; reading Handle creates the
            // window if it does not exist yet, which is why ButtonPressed checks IsHandleCreated
            // first.
            info.cbSize = Marshal.SizeOf(info);
            NativeMethods.GetComboBoxInfo(Handle, ref info);

            return info;
        }

        /// <summary>
        /// 获取下拉按钮的状态
        /// </summary>
        /// <returns></returns>
        private bool GetComboBoxButtonPressed()
        {
            NativeMethods.ComboBoxInfo info = GetComboBoxInfo();
            // Any button state other than the pressed constant counts as not pressed.
            return info.stateButton ==
                NativeMethods.ComboBoxButtonState.STATE_SYSTEM_PRESSED;
        }

        /// <summary>
        /// 获取下拉按钮的位置和大小
        /// </summary>
        /// <returns></returns>
        private Rectangle GetDropDownButtonRect()
        {
            NativeMethods.ComboBoxInfo info = GetComboBoxInfo();
            // Queried fresh on each call; ButtonRect trims this rectangle by padValue.
            return info.rcButton.Rect;
        }

        #endregion


        #region Private Methods
        /// <summary>
        /// Called by the constructor: owner-drawn items (ItemBackColor/ItemForeColor) by default.
        /// The items keep the order they are added in, because callers select by index (for
        /// example AlertSet maps SelectedIndex to stored codes).
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.IntegralHeight = false;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ComboBoxEx_DropDown(object sender, EventArgs e)
        {
            // Opening the native drop-down hides the filter list, so the two lists are not shown
            // together.
            if (filterListBox.Visible == true)
            {
                filterListBox.Hide();
            }
        }

        /// <summary>
        /// Stays true until the first ProcessCmdKey call, so text changes before any key passes
        /// through the control, such as code setting Text, do not run the filter.
        /// </summary>
        public bool firstTextChange = true;
        /// <summary>
        /// 文本框改变时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ComboBoxEx_TextChanged(object sender, EventArgs e)
        {
            // Guards in order: no key yet, a wheel-driven change, or DropDownList or Simple style
            // each leave the filter list untouched.
            if (firstTextChange)
            {
                return;
            }
            if (isMouseWheel)
            {
                isMouseWheel = false;
                return;
            }
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                return;
            }
            if (DropDownStyle == ComboBoxStyle.Simple)
            {
                return;
            }
            try
            {
                // On the first qualifying change only, the filter list is placed on the top-level
                // ancestor and copies this control's colours, font and width; its height fits six
                // rows, e.g. 6 x 15 = 90 px.
                if (baseControl == null)
                {
                    GetBaseControl(this);
                    filterListBox.Parent = baseControl;
                    filterListBox.BackColor = this.BackColor;
                    filterListBox.listBox.BackColor = this.BackColor;
                    filterListBox.listBox.ForeColor = this.ForeColor;
                    filterListBox.listBox.Font = this.Font;
                    filterListBox.Width = this.Width;
                    filterListBox.Height = this.ItemHeight * 6;
                }

                // Filtering runs only with a non-empty item list while the native list is closed;
                // otherwise the filter list is hidden. Exceptions below are swallowed.
                if (this.Items != null && this.Items.Count != 0 && !DroppedDown)
                {
                    filterListBox.Filter();
                }
                else
                {
                    filterListBox.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Any key reaching this method ends the firstTextChange suppression.
            firstTextChange = false;
            if (filterListBox.Visible == true)
            {
                // While the filter list is open, these navigation keys go to it, and returning
                // true stops the combo box from also changing its selection; keyData includes
                // modifiers, so Shift+Down, for example, does not match and gets default handling.
                switch (keyData)
                {
                    case Keys.Return:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.PageDown:
                    case Keys.PageUp:
                        filterListBox.listBox.Focus();
                        filterListBox.GetFocus(ref msg, keyData);
                        return true;

                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Set before the base call; ComboBoxEx_TextChanged skips the next text change and
            // clears the flag.
            isMouseWheel = true;
            base.OnMouseWheel(e);
        }

        private void GetBaseControl(System.Windows.Forms.Control childControl)
        {
            if (childControl.Parent != null)
            {
                // Follows Parent links to the root: a combo box in a panel on a form stores the
                // form.
                GetBaseControl(childControl.Parent);//递归
            }
            else
            {
                baseControl = childControl;
            }
        }

        public bool FilterVisible()
        {
            return filterListBox.Visible;
        }

        public void OnTextChangeEvent()
        {
            // ComboBoxEx_TextChanged ignores its EventArgs, so the null argument is harmless;
            // callers use this to rerun filtering on demand.
            OnTextChanged(null);
        }

        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Message 522 is dropped while IsWheelStop is true; every other message, and 522
                // otherwise, takes the default path.
                case 522:
                    if (!IsWheelStop)
                    {
                        base.DefWndProc(ref m);
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
    }
}
