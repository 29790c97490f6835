using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;

namespace OwnDrawControl.Zenvovel.Control.MyMessageBox
{
    /// <summary>
    /// 自绘消息框：标题栏同ZenvovelDIYForm.MyForm，左边是提示图标，右边是自动换行的文字
    /// （太长时可滚动），下方是按MessageBoxButtons生成的按钮；ShowDialog返回按下的按钮
    /// </summary>
    public class MyMessageBox : ZenvovelDIYForm.MyForm
    {
        private const int MaxTextWidth = 360;
        private const int MaxTextHeight = 300;
        private const int ButtonWidth = 75;
        private const int ButtonHeight = 26;

        private PictureBox picIcon;
        private TextBox txtContent;
        private FlowLayoutPanel pnlButtons;

        /// <summary>
        /// 只有“确定”按钮、没有提示图标的消息框
        /// </summary>
        public MyMessageBox(string text, string caption, Icon icon)
            : this(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, icon)
        {
        }

        /// <summary>
        /// 消息框
        /// </summary>
        /// <param name="text">提示内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮</param>
        /// <param name="boxIcon">提示图标</param>
        /// <param name="icon">窗体图标（null时不显示）</param>
        public MyMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon boxIcon, Icon icon)
        {
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Font = new Font("宋体", 9F);
            this.Text = caption;
            if (icon != null)
            {
                this.Icon = icon;
            }
            else
            {
                this.ShowIcon = false;
            }
            InitializeComponent(text ?? string.Empty, buttons, boxIcon);
        }

        private void InitializeComponent(string text, MessageBoxButtons buttons, MessageBoxIcon boxIcon)
        {
            this.SuspendLayout();
            Image image = GetIconImage(boxIcon);
            int left = 16;
            if (image != null)
            {
                picIcon = new PictureBox();
                picIcon.Name = "picIcon";
                picIcon.Image = image;
                picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                picIcon.Bounds = new Rectangle(16, TitleHeight + 16, 32, 32);
                this.Controls.Add(picIcon);
                left = 60;
            }

            Size textSize = TextRenderer.MeasureText(text, Font, new Size(MaxTextWidth, int.MaxValue),
                TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            int textWidth = Math.Min(MaxTextWidth, Math.Max(textSize.Width + 8, 160));
            int textHeight = Math.Max(textSize.Height + 4, 32);
            txtContent = new TextBox();
            txtContent.Name = "txtContent";
            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            txtContent.TabStop = false;
            txtContent.BorderStyle = BorderStyle.None;
            txtContent.WordWrap = true;
            txtContent.BackColor = BackColor;
            txtContent.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            if (textHeight > MaxTextHeight)
            {
                textHeight = MaxTextHeight;
                txtContent.ScrollBars = ScrollBars.Vertical;
                textWidth = MaxTextWidth + SystemInformation.VerticalScrollBarWidth;
            }
            txtContent.Bounds = new Rectangle(left, TitleHeight + 16 + (textHeight < 32 ? (32 - textHeight) / 2 : 0), textWidth, textHeight);
            this.Controls.Add(txtContent);

            pnlButtons = new FlowLayoutPanel();
            pnlButtons.Name = "pnlButtons";
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.WrapContents = false;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = ButtonHeight + 20;
            pnlButtons.Padding = new Padding(0, 10, 10, 0);
            List<ZenvovelButton> list = CreateButtons(buttons);
            // RightToLeft flow: the last button is added first so the order reads left to right.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                pnlButtons.Controls.Add(list[i]);
            }
            this.Controls.Add(pnlButtons);

            int contentBottom = Math.Max(txtContent.Bottom, picIcon != null ? picIcon.Bottom : 0);
            int buttonsWidth = list.Count * (ButtonWidth + 6) + 20;
            this.ClientSize = new Size(Math.Max(txtContent.Right + 20, Math.Max(buttonsWidth, 240)), contentBottom + 12 + pnlButtons.Height + 1);
            this.ResumeLayout(false);
        }

        private List<ZenvovelButton> CreateButtons(MessageBoxButtons buttons)
        {
            List<ZenvovelButton> list = new List<ZenvovelButton>();
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    list.Add(CreateButton("btnOK", "确定", DialogResult.OK));
                    list.Add(CreateButton("btnCancel", "取消", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.YesNo:
                    list.Add(CreateButton("btnYes", "是", DialogResult.Yes));
                    list.Add(CreateButton("btnNo", "否", DialogResult.No));
                    break;
                case MessageBoxButtons.YesNoCancel:
                    list.Add(CreateButton("btnYes", "是", DialogResult.Yes));
                    list.Add(CreateButton("btnNo", "否", DialogResult.No));
                    list.Add(CreateButton("btnCancel", "取消", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.RetryCancel:
                    list.Add(CreateButton("btnRetry", "重试", DialogResult.Retry));
                    list.Add(CreateButton("btnCancel", "取消", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    list.Add(CreateButton("btnAbort", "中止", DialogResult.Abort));
                    list.Add(CreateButton("btnRetry", "重试", DialogResult.Retry));
                    list.Add(CreateButton("btnIgnore", "忽略", DialogResult.Ignore));
                    break;
                default:
                    list.Add(CreateButton("btnOK", "确定", DialogResult.OK));
                    break;
            }
            this.AcceptButton = list[0];
            foreach (ZenvovelButton button in list)
            {
                if (button.DialogResult == DialogResult.Cancel || (buttons == MessageBoxButtons.OK && button.DialogResult == DialogResult.OK))
                {
                    this.CancelButton = button;
                }
            }
            return list;
        }

        private ZenvovelButton CreateButton(string name, string text, DialogResult result)
        {
            ZenvovelButton button = new ZenvovelButton();
            button.Name = name;
            button.Text = text;
            button.DialogResult = result;
            button.Size = new Size(ButtonWidth, ButtonHeight);
            button.FilletRadius = 3;
            button.BackColor = result == DialogResult.OK || result == DialogResult.Yes ? Color.FromArgb(13, 103, 242) : Color.FromArgb(160, 160, 160);
            button.ForeColor = Color.White;
            button.FlatAppearance.MouseOverBackColor = HoverColor(button.BackColor);
            button.Margin = new Padding(3, 0, 3, 0);
            return button;
        }

        private static Color HoverColor(Color color)
        {
            return Zenvovel.Control.MyComboBox.RenderHelper.GetColor(color, 0, 25, 25, 25);
        }

        /// <summary>
        /// 提示图标对应的系统图标
        /// </summary>
        private static Image GetIconImage(MessageBoxIcon boxIcon)
        {
            switch (boxIcon)
            {
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information.ToBitmap();
                case MessageBoxIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                default:
                    return null;
            }
        }

        /// <summary>
        /// 显示消息框，返回按下的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon boxIcon)
        {
            return Show(text, caption, buttons, boxIcon, null);
        }

        /// <summary>
        /// 显示没有提示图标的消息框，返回按下的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, Icon icon)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, icon);
        }

        /// <summary>
        /// 显示消息框，返回按下的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon boxIcon, Icon icon)
        {
            using (MyMessageBox box = new MyMessageBox(text, caption, buttons, boxIcon, icon))
            {
                return box.ShowDialog();
            }
        }
    }
}
