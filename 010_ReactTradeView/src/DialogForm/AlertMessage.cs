using System;
using System.Data;
using System.Windows.Forms;

using ReactTradeView;
using ReactTradeView.Library;
using SYSCommon.Library;

namespace ReactTradeView.DialogForm
{
    public partial class AlertMessage : ZenvovelDIYForm.MyForm
    {

        /// <summary>
        /// Owner whose AlertMessageFlag is set on Load and cleared on FormClosed.
        /// </summary>
        MainForm mainForm;
        /// <summary>
        /// Table behind the grid. BindData replaces it on every successful load.
        /// </summary>
        private DataTable dtmessage = null;
        XmlFileHandle createxml;

        public AlertMessage(MainForm mainForm)
        {
            // The user ID is joined directly to the fixed name, so each user gets a separate
            // relative file path.
            alertMessageFileName = "ReactModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alertMessage.xml";
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 禁止移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertMessage_Load(object sender, EventArgs e)
        {
            //禁止移动窗体
            // user32 exists only on Windows; under Mono the call throws and Load would stop before
            // the messages are bound, so the system menu is left alone there.
            IntPtr hMenu = Environment.OSVersion.Platform == PlatformID.Win32NT ? ReactTradeView.Library.AlertSystemApi.GetSystemMenu(this.Handle, false) : IntPtr.Zero;
            // Zero on non-Windows platforms, or when no menu handle came back, so DeleteMenu is
            // skipped.
            if (hMenu != IntPtr.Zero)
            {
                ReactTradeView.Library.AlertSystemApi.DeleteMenu(hMenu, 0xF010, 0);
            }
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.pnlContent.BackColor = SYSCommon.Library.SysColors.BackColor;
            mainForm.AlertMessageFlag = true;
            ReactTradeView.Library.DataGridViewHandle.SetDgvStyle(this.dataGridYJMessage);
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.Text = "预警提示";
            // Must run before SetColumnText, because the columns it adjusts only exist once the
            // table has been bound with AutoGenerateColumns.
            this.BindData();
            this.SetColumnText();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            // Lazy creation lets BindData be called again later to refresh the list.
            if (dtmessage == null)
            {
                dtmessage = new DataTable();
            }
            if (createxml == null)
            {
                createxml = new XmlFileHandle();
            }
            // On a repeat call this clears the table still bound to the grid, so the grid is
            // emptied first. If the reload below throws, the grid stays empty.
            dtmessage.Clear();
            try
            {
                createxml.CreateFile(alertMessageFileName);
                dtmessage = createxml.GetDataByXml("", "");
                dataGridYJMessage.AutoGenerateColumns = true;
                dataGridYJMessage.DataSource = dtmessage.DefaultView;
                // Sorting the bound DefaultView reorders the grid in place, newest trigger first.
                // If the file has no TriggedTime column, this throws, the error is logged, and
                // TopMost is left unchanged.
                this.dtmessage.DefaultView.Sort = "TriggedTime desc";
                this.TopMost = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so Load still goes on to SetColumnText.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("填充数据出错，错误原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 设置列显示属性
        /// </summary>
        public void SetColumnText()
        {
            // The names must match the XML columns. A missing one yields a null column, and the
            // resulting exception skips every later setting and is only logged.
            try
            {
                dataGridYJMessage.Columns["AlertID"].ReadOnly = true;
                dataGridYJMessage.Columns["AlertID"].HeaderText = ReactTradeView.Library.ReaderResourceObject.GetResourceString("AlertID");
                dataGridYJMessage.Columns["AlertID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dataGridYJMessage.Columns["AlertType"].ReadOnly = true;
                dataGridYJMessage.Columns["AlertType"].HeaderText = ReactTradeView.Library.ReaderResourceObject.GetResourceString("AlertType");
                dataGridYJMessage.Columns["AlertType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // AlertOption stays in the data but is hidden from view.
                dataGridYJMessage.Columns["AlertOption"].Visible = false;
                dataGridYJMessage.Columns["AlertCondition"].ReadOnly = true;
                dataGridYJMessage.Columns["AlertCondition"].HeaderText = ReactTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition");
                dataGridYJMessage.Columns["AlertCondition"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridYJMessage.Columns["DQZ"].ReadOnly = true;
                dataGridYJMessage.Columns["DQZ"].HeaderText = ReactTradeView.Library.ReaderResourceObject.GetResourceString("DQZ");
                dataGridYJMessage.Columns["DQZ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridYJMessage.Columns["TriggedTime"].ReadOnly = true;
                dataGridYJMessage.Columns["TriggedTime"].HeaderText = ReactTradeView.Library.ReaderResourceObject.GetResourceString("TriggedTime");
                dataGridYJMessage.Columns["TriggedTime"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("弹出预警信息列设置出错，错误原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗体关闭时清除标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with the flag set in AlertMessage_Load.
            mainForm.AlertMessageFlag = false;
        }
    }
}
