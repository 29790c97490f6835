/*
 * A form that hosts the custom-drawn controls built by InitializeComponent. After building them,
 * the constructor preselects the first combo item. Clicking button1 asks for confirmation through
 * MyMessageBox with OK and Cancel buttons.
 */
using System;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;

namespace OwnDrawControl
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which adds the four combo items; selecting
            // index 0 in an empty list would throw.
            comboBoxEx1.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxEx1_DrawItem(object sender, DrawItemEventArgs e)
        {

        }

        private void myPanel1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void numericUpDownEx1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer attaches this to button1.Click. The choice returned by Show is never read,
        /// so OK and Cancel end the same way.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            MyMessageBox.Show("确定申请撤销挂单号为：\r\n170714000003004,170714000003003,170714000003002,170714000003001,170714000003000,170714000002999，170714000003004,170714000003003,170714000003002,170714000003001,170714000003000,170714000002999，170714000003004,170714000003003,170714000003002,170714000003001,170714000003000,170714000002999", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        }

    }
}
