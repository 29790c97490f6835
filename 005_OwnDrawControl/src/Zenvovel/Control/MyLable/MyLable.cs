/*
 * A Label that draws its own text, breaking it into rows at each \r\n and wherever the next
 * character would pass the control width. LineDistance extra pixels go between rows, and
 * afterwards the control sets its own height from the estimated row count. Setting ShowText copies
 * the string into Text and paints at once, without waiting for the next paint message. IsInteger
 * is a standalone regex test that the painting does not use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace OwnDrawControl.Zenvovel.Control.MyLable
{
    public class MyLable : Label
    {
        /// <summary>
        /// Pixels added below every row. OnPaint uses it both for each row's offset and for the
        /// final height.
        /// </summary>
        private int lineDistance = 1;
        public int LineDistance
        {
            get { return lineDistance; }
            set { lineDistance = value; }
        }
        //Label控件所显示的文本
        private string showText = string.Empty;
        public string ShowText
        {
            get { return showText; }
            set
            {
                showText = value;
                this.Text = value;
                // The Graphics from CreateGraphics is disposed by the using block, so this early
                // drawing lasts only until the next regular paint.
                using (Graphics graphics = this.CreateGraphics())
                {
                    OnPaint(new PaintEventArgs(graphics, ClientRectangle));
                }
            }

        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        public MyLable()
        {
            InitializeComponent();
        }
        public MyLable(System.ComponentModel.IContainer container)
        {
            // Adding the label to the container means it is disposed along with the container; a
            // null container throws here.
            container.Add(this);
            InitializeComponent();
        }



        /// <summary>
        /// True only for digits, a dot, then digits: "12.5" matches, while "12" and "12." do not.
        /// </summary>
        public static bool IsInteger(String s)
        {
            String pattern = @"^\d+\.\d+$";//小数点分割  
            return System.Text.RegularExpressions.Regex.IsMatch(s, pattern);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics graph = e.Graphics;
                string showtext = this.Text;
                //字符串所用字号
                System.Drawing.Font usingFont = Font;
                //字符串颜色
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ForeColor);

                //字符所占像素大小
                SizeF sizeText = new SizeF();
                //获取字符串所占用的宽度
                SizeF sizeforlen = graph.MeasureString(this.Text, this.Font);
                sizeText.Width = sizeforlen.Width;
                //求出字符所占像素高度
                SizeF sizefor = graph.MeasureString("正", this.Font);
                sizeText.Height = sizefor.Height;

                //算出根据给定宽度 显示字符串所要占行数（不足一行按一行算）
                int LineCount = Math.Max(1, (int)Math.Ceiling(sizeText.Width / this.Width));
                int IstplineCount = LineCount + 1;
                // Turned off so the Height assigned after drawing is kept instead of the label
                // resizing to its text.
                this.AutoSize = false;

                //保存位置坐标
                float x = 0;
                StringFormat sf = new StringFormat();
                //这里应用\r\n进行换行，所以将这个符号给设置到
                //下面就是显示多少行用用for进行处理
                int index = 1;
                IstplineCount = showtext.Length;
                for (int i = 0; i < IstplineCount; i++)
                {
                    int j = 0;  //表明需要处理的次数
                    // Scans prefixes: sub holds the first j characters and suba holds one more.
                    // The row ends at j when sub already contains \r\n, or when sub fits the width
                    // but suba does not.
                    for (j = 0; j < showtext.Length; j++)
                    {
                        string sub = showtext.Substring(0, j);
                        string suba = showtext.Substring(0, j + 1);
                        if (sub.Contains("\r\n"))
                        {
                            LineCount++;
                            index = j;
                            break;
                        }

                        //获取指定字符串所占用的宽度
                        SizeF sizeLen = graph.MeasureString(sub, this.Font);
                        if (sizeLen.Width <= this.Width)
                        {
                            //当读取的大于给定宽度时就不再向后读取
                            SizeF sizeasubLen = graph.MeasureString(suba, this.Font);
                            if (sizeasubLen.Width > this.Width)
                            {
                                index = j;
                                break;
                            }
                        }

                    }

                    // The scan reached the end without a cut, so the whole remainder fits on this
                    // row and drawing stops.
                    if (j == showtext.Length)
                    {
                        string ssrting = showtext;
                        // Row i is drawn at y = rowHeight·i + i·LineDistance. With 12-pixel rows
                        // and LineDistance 1, row 2 lands at 26, and three rows make the label
                        // (12+1)·3 = 39 pixels high.
                        e.Graphics.DrawString(ssrting, usingFont, brush, x, Convert.ToInt16(sizeText.Height * i) + i * LineDistance, sf);
                        break;
                    }
                    else
                    {
                        string ssrting = showtext.Substring(0, index);
                        // The drawn prefix is removed so the next row's scan starts at the first
                        // undrawn character.
                        showtext = showtext.Substring(index);
                        e.Graphics.DrawString(ssrting, usingFont, brush, x, Convert.ToInt16(sizeText.Height * i) + i * LineDistance, sf);
                    }

                }



                //根据最后显示的行数设置label控件的高度，使其刚好与显示内容一样
                this.Height = (int)Convert.ToInt16((sizeText.Height + lineDistance) * LineCount);

            }
            catch (Exception)
            {
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is released only on an explicit
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private System.ComponentModel.IContainer components;


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            //
            // MyLable
            //
            this.components = new System.ComponentModel.Container();
        }



        #endregion
    }
}
