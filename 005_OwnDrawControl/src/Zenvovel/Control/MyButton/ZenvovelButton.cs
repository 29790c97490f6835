/*
 * Draws a WinForms button entirely by hand in one of three looks picked by Style: a gradient with
 * a glossy upper half for Win7, a rounded shape with its background image clipped to the outline
 * for IconButton, and a flat fill for any other style. Each look first clears the control with a
 * corner colour (the parent's back colour or filletBackColor), fills the outline with
 * backColorTemp, then draws the text. backColorTemp is shared state: the BackColor setter resets
 * it, and the mouse and focus handlers swap it between BackColor and the FlatAppearance hover and
 * press colours. OnPaint copies the parent's back colour into filletBackColor on every paint
 * unless IsSpecialBackColor is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 自定义按钮控制，主要是控件可以定制为Win7和WIn8形式
    /// </summary>
    public class ZenvovelButton : Button
    {
        /// <summary>
        /// 圆角的背景颜色
        /// </summary>
        private Color filletBackColor = Color.Transparent;

        /// <summary>
        /// 指定圆角的背景颜色是否需要特殊颜色
        /// </summary>
        private bool isSpecialBackColor = false;

        /// <summary>
        /// 指定圆角的背景颜色是否需要特殊颜色
        /// </summary>
        [Description("圆角的背景颜色是否需要特殊颜色，主要是指按钮的背景颜色和父控件的背景颜色不一样"), Browsable(true)]
        public bool IsSpecialBackColor
        {
            get { return isSpecialBackColor; }
            set { isSpecialBackColor = value; }
        }

        /// <summary>
        /// 圆角的背景颜色
        /// </summary>
        [Description("圆角的背景颜色"), Browsable(true)]
        public Color FilletBackColor
        {
            get
            {
                return filletBackColor;
            }
            set
            {
                filletBackColor = value;
                // OnPaint returns immediately on null, so this line draws nothing. The value is
                // kept separately for each button.
                OnPaint(null);
            }
        }

        /// <summary>
        /// 按钮样式（每个按钮自己的样式，初值为ControlStyle.ButtonStyle）
        /// </summary>
        private ControlStyleEnum style = ControlStyle.ButtonStyle;

        /// <summary>
        /// 按钮样式
        /// </summary>
        public ControlStyleEnum Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
                // Invalidate queues a repaint, so the new look appears at once; OnPaint reads
                // style to decide which of the three paint methods runs.
                Invalidate();
            }
        }

        /// <summary>
        /// 按钮的圆角
        /// </summary>
        public int filletRadius = 1;

        /// <summary>
        /// 按钮的圆角
        /// </summary>
        [Browsable(true), DefaultValue(typeof(int), "1"), Description("按钮的圆角半径")]
        public int FilletRadius
        {
            get
            {
                return filletRadius;
            }
            set
            {
                filletRadius = value;
                // Radius 0 or less makes Win8Paint and Win7Paint use a plain rectangle. Arcs of
                // size filletRadius * 2 are built only for a positive radius.
                OnPaint(null);
            }
        }

        /// <summary>
        /// Win7的渐变起始颜色
        /// </summary>
        private Color brushColorTop = Color.Blue;

        /// <summary>
        /// Win7的渐变起始颜色
        /// </summary>
        [Browsable(true), Description("渐变颜色的起始颜色")]
        public Color BrushColorTop
        {
            get { return brushColorTop; }
            // The gradient colours are read only by Win7Paint; setting them does not repaint, so a
            // change shows at the control's next paint.
            set { brushColorTop = value; }
        }

        /// <summary>
        /// Win7的渐变终止颜色
        /// </summary>
        private Color brushColorBottom;

        /// <summary>
        /// Win7的渐变终止颜色
        /// </summary>
        [Description("渐变颜色的终止颜色"), Browsable(true)]
        public Color BrushColorBottom
        {
            get { return brushColorBottom; }
            set { brushColorBottom = value; }
        }

        /// <summary>
        /// 渐变角度
        /// </summary>
        private int angle;

        /// <summary>
        /// 渐变角度
        /// </summary>
        [Browsable(true), Description("渐变角度，范围是0,359")]
        public int Angle
        {
            get
            {
                // Values at or below 0 and at or above 360 both read back as 0, so 400 gives 0
                // rather than 40, and -90 gives 0; Win7Paint passes this value as the gradient
                // angle.
                if (angle <= 0)
                {
                    return 0;
                }
                if (angle >= 360)
                {
                    return 0;
                }
                return angle;
            }
            set
            {
                // The raw value is stored as given; the range is applied only when the getter
                // reads it.
                angle = value;
                OnPaint(null);
            }
        }

        /// <summary>
        /// 控件的背景颜色（默认和Control的颜色一样）
        /// </summary>
        private Color backColorTemp = SystemColors.Control;

        /// <summary>
        /// 重写基类的Back Color属性
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // backColorTemp is the fill colour the paint methods actually use; the mouse and
                // focus handlers swap it, and this setter resets it to the new resting colour.
                backColorTemp = value;
                base.BackColor = value;
                // MouseDownBackColor is kept equal to BackColor because MouseUp loads it into
                // backColorTemp, so releasing the mouse returns the fill to the resting colour
                // unless MouseDownBackColor is changed after BackColor.
                this.FlatAppearance.MouseDownBackColor = value;
                OnPaint(null);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZenvovelButton()
        {
            this.DoubleBuffered = true;
            // UserPaint hands all drawing to OnPaint, AllPaintingInWmPaint skips the separate
            // background erase, OptimizedDoubleBuffer draws off-screen to avoid flicker, and
            // ResizeRedraw repaints on every size change, which matters when CalculateTextLocation
            // adjusts Height.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);
            // UpdateStyles applies the changed style bits to the existing window.
            this.UpdateStyles();
            // InitializeComponent leaves FlatStyle Flat with BorderSize 0, so the border branches
            // in Win8Paint and Win7Paint draw nothing until a caller sets a positive BorderSize.
            InitializeComponent();
            // These handlers change backColorTemp; only MouseUp calls Invalidate itself, so the
            // others' colour is picked up by whatever paint follows.
            this.MouseEnter += ZenvovelButton_MouseEnter;
            this.MouseLeave += ZenvovelButton_MouseLeave;
            this.MouseDown += ZenvovelButton_MouseDown;
            this.MouseUp += ZenvovelButton_MouseUp;
        }

        /// <summary>
        /// 图形绘制的函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Property setters pass null here; without this return, e.Graphics below would be read
            // from a null argument.
            if (e == null)
            {
                return;
            }
            if (!isSpecialBackColor)
            {
                // filletBackColor belongs to this button, so this assignment changes only its
                // own corner colour. A button with IsSpecialBackColor set keeps its own value.
                filletBackColor = this.Parent.BackColor;
            }
            Graphics sg = e.Graphics;
            // High-quality compositing and smoothing antialias the rounded edges and arcs drawn by
            // all three paint methods.
            sg.CompositingQuality = CompositingQuality.HighQuality;
            sg.SmoothingMode = SmoothingMode.HighQuality;
            // Win7 is the gradient look, IconButton draws the background image; every other
            // style is a flat look drawn like Win8 with the colours the caller sets.
            switch (style)
            {
                case ControlStyleEnum.Win7:
                    {
                        Win7Paint(sg);
                        break;
                    }
                case ControlStyleEnum.IconButton:
                    {
                        IconPaint(sg);
                        break;
                    }
                default:
                    {
                        Win8Paint(sg);
                        break;
                    }
            }
        }

        /// <summary>
        /// Win8绘图的相关配置
        /// </summary>
        /// <param name="graphics"></param>
        private void Win8Paint(Graphics graphics)// 重绘所有控件
        {
            //背景图像的绘图配置
            graphics.Clear(filletBackColor);
            //画刷配置，主要用背景颜色设置填充画刷
            Brush sb = new SolidBrush(backColorTemp);
            //绘图相关处理
            GraphicsPath path = new GraphicsPath();
            //计算按钮文件宽度
            int textWidth;//计算按钮文件高度
            int textHeight;//文字的位置
            // Width and height come from Graphics.MeasureString and are truncated to whole pixels;
            // CalculateTextLocation uses them to centre the text and may resize the control.
            SizeF sizeF = graphics.MeasureString(this.Text, this.Font);
            textWidth = (int)sizeF.Width;
            SizeF sizeF1 = graphics.MeasureString(this.Text, this.Font);
            textHeight = (int)sizeF1.Height;
            Point textLocation = CalculateTextLocation(this.Font, textWidth, textHeight);
            // A positive radius gives a rounded outline from Button_GDI; zero or less falls back
            // to the plain DisplayRectangle.
            if (filletRadius > 0)
            {
                //如果为圆角
                path = Button_GDI.GetRoundRectangle(this.DisplayRectangle, filletRadius);
            }
            else
            {
                //如果是直角
                RectangleF rectF = this.DisplayRectangle;
                path.AddRectangle(rectF);
            }
            //绘制按钮外形
            graphics.FillPath(sb, path);
            //绘制按钮边框
            if (this.FlatStyle == FlatStyle.Flat && this.FlatAppearance.BorderSize > 0)
            {
                // The border pen is BorderSize wide and centred on the outline, so about half of
                // its width falls outside the filled shape.
                sb = new SolidBrush(this.FlatAppearance.BorderColor);
                Pen pen = new Pen(sb, this.FlatAppearance.BorderSize);
                graphics.DrawPath(pen, path);
            }
            //绘制按钮文字
            graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), textLocation);
        }

        /// <summary>
        /// 定位文字的位置
        /// </summary>
        /// <param name="font"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Point CalculateTextLocation(Font font, int width, int height)
        {
            // The control's height is first given the same parity as the text height, so that the
            // vertical centring below splits the leftover space evenly in whole pixels.
            int textHeight = height;
            //查看文字的高度和控件的高度是否匹配
            if (textHeight % 2 == 1 && this.Height % 2 == 0)
            {
                // Changing Height resizes the control; with ResizeRedraw set this leads to another
                // paint, in which the parities already match, so Height stays put while the text
                // height stays the same.
                this.Height = this.Height + 1;
            }
            else if (textHeight % 2 == 0 && this.Height % 2 == 1)
            {
                this.Height = this.Height + 1;
            }
            // Example: Width 100, text width 41, Height 30 and text height 17 give Height 31
            // first, then x = (100 - 41) / 2 = 29 and y = (31 - 17) / 2 + 2 = 9.
            Point point = new Point((this.Width - width) / 2, (this.Height - textHeight) / 2 + 2);
            return point;
        }

        /// <summary>
        /// Win7绘图的相关配置
        /// </summary>
        /// <param name="graphics"></param>
        private void Win7Paint(Graphics graphics)
        {
            //背景图像的绘图配置
            graphics.Clear(this.Parent.BackColor);
            //画刷配置，主要用背景颜色设置填充画刷
            Brush sb = new SolidBrush(backColorTemp);
            //绘图相关处理
            GraphicsPath path = Button_GDI.GetRoundRectangle(this.DisplayRectangle, filletRadius);
            //绘制按钮外形
            graphics.FillPath(sb, path);
            //绘制按钮边框
            if (this.FlatStyle == FlatStyle.Flat && this.FlatAppearance.BorderSize > 0)
            {
                // The border is drawn before the gradient, and the gradient fill then paints over
                // the part of the pen that lies inside the shape.
                sb = new SolidBrush(this.FlatAppearance.BorderColor);
                Pen pen = new Pen(sb, this.FlatAppearance.BorderSize);
                graphics.DrawPath(pen, path);
            }
            //绘制按钮渐变背景（Win7风格）
            sb = new LinearGradientBrush(this.DisplayRectangle, brushColorTop, brushColorBottom, (float)Angle);
            // The gradient covers the solid backColorTemp fill, so that colour shows only where
            // the gradient colours are not opaque.
            graphics.FillPath(sb, path);
            //绘制图像的上半边
            GraphicsPath path1 = new GraphicsPath();
            path1.AddLine(new Point(this.DisplayRectangle.X, this.DisplayRectangle.Bottom - filletRadius - 1), new Point(this.DisplayRectangle.X, this.DisplayRectangle.Y + filletRadius));
            if (filletRadius > 0)
                path1.AddArc(new Rectangle(this.DisplayRectangle.X, this.DisplayRectangle.Y, filletRadius * 2, filletRadius * 2), 180, 90);
            path1.AddLine(new Point(this.DisplayRectangle.X + filletRadius, this.DisplayRectangle.Y), new Point(this.DisplayRectangle.Right - filletRadius - 1, this.DisplayRectangle.Y));
            if (filletRadius > 0)
                path1.AddArc(new Rectangle(this.DisplayRectangle.Right - filletRadius * 2 - 1, this.DisplayRectangle.Y, filletRadius * 2, filletRadius * 2), 270, 90);
            path1.AddCurve(new Point[2] { new Point(this.DisplayRectangle.X, this.DisplayRectangle.Bottom - filletRadius - 1), new Point(this.DisplayRectangle.Right - 1, this.DisplayRectangle.Y + filletRadius + 1) }, 0.5F);
            // White running from alpha 10 to alpha 60 along the diagonal brightens the highlight
            // more towards the lower right.
            sb = new LinearGradientBrush(this.DisplayRectangle, Color.FromArgb(10, Color.White), Color.FromArgb(60, Color.White), LinearGradientMode.ForwardDiagonal);
            graphics.FillPath(sb, path1);
            //绘制按钮文字
            int w = TextRenderer.MeasureText(this.Text, this.Font).Width;
            int h = TextRenderer.MeasureText(this.Text, this.Font).Height;
            graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), new Point(this.Width / 2 - w / 2, this.Height / 2 - h / 2));
        }

        /// <summary>
        /// 图标按钮的绘图：背景图片（没有时用背景色）铺满圆角区域，文字居中
        /// </summary>
        /// <param name="graphics"></param>
        private void IconPaint(Graphics graphics)
        {
            // The corner colour fills the whole control first; only the rounded shape is then
            // painted over it.
            graphics.Clear(filletBackColor);
            // The using blocks dispose the path and brush once the shape is drawn.
            using (GraphicsPath path = Button_GDI.GetRoundRectangle(this.DisplayRectangle, filletRadius))
            {
                using (Brush sb = new SolidBrush(backColorTemp))
                {
                    graphics.FillPath(sb, path);
                }
                // Without a background image the shape keeps its backColorTemp fill.
                if (this.BackgroundImage != null)
                {
                    // Clipping to the rounded path trims the image's corners; ResetClip restores
                    // the full area before the text is drawn.
                    graphics.SetClip(path);
                    // The image is stretched to the DisplayRectangle, whatever its own size.
                    graphics.DrawImage(this.BackgroundImage, this.DisplayRectangle);
                    graphics.ResetClip();
                }
            }
            // TextRenderer centres the text in the DisplayRectangle both ways, so no position is
            // computed here as in the other looks.
            TextRenderer.DrawText(graphics, this.Text, this.Font, this.DisplayRectangle, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// 当鼠标移入时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZenvovelButton_MouseEnter(object sender, EventArgs e)
        {
            backColorTemp = this.FlatAppearance.MouseOverBackColor;
        }

        /// <summary>
        /// 当鼠标移出时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZenvovelButton_MouseLeave(object sender, EventArgs e)
        {
            backColorTemp = BackColor;
        }

        /// <summary>
        /// 控件的相关参数设置（诸如边框大小。。。。。）
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //设置按钮的边框大小
            this.FlatAppearance.BorderSize = 0;
            //设置按钮边框显示样式
            this.FlatStyle = FlatStyle.Flat;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当按钮按下鼠标的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZenvovelButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing uses the hover colour, not MouseDownBackColor; that colour is loaded only
            // on release, and the BackColor setter keeps it equal to BackColor.
            backColorTemp = this.FlatAppearance.MouseOverBackColor;
        }

        /// <summary>
        /// 当按钮松开鼠标的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZenvovelButton_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp is the only one of the four mouse handlers that calls Invalidate, so the
            // restored colour is drawn at once.
            backColorTemp = this.FlatAppearance.MouseDownBackColor;
            this.Invalidate();
        }

        /// <summary>
        /// 重写基类的函数
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Messages with number 7 are dropped here and never reach the base Button; every other
            // message passes through unchanged.
            if (m.Msg == 7)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 重写基类的函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // Gaining focus shows the hover colour and losing it restores BackColor, in the same
            // way as the mouse enter and leave handlers; neither calls Invalidate.
            backColorTemp = this.FlatAppearance.MouseOverBackColor;
            base.OnEnter(e);
        }

        /// <summary>
        /// 重写基类的函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            backColorTemp = BackColor;
            base.OnLeave(e);
        }
    }
}
