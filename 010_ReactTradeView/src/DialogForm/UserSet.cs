/*
 * Lets the user split the commodity collection into an available list and a personal watch list,
 * and set a few dialog and display options, then saves the changes to a per-user INI file. On Load
 * the form styles itself, places its controls from the main form's ControlsRectangle layout table,
 * and fills both MyListBox controls from CommodityCollectionHandle and ReactSetInfo. The four move
 * buttons shift names between the lists and raise commodityUpdateFlag. btnSubmit maps the
 * watch-list names back to commodity IDs, writes only changed keys under the "Set" section, and
 * asks MainForm to rebuild its commodity and quote data. ProcessCmdKey gives whichever list has
 * focus keyboard paging with wrap-around.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenvovelDIYForm;

using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon;
using SYSCommon.Library;
using ReactTradeView.Library;
using ReactService.Handle;
using ReactService;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using UtilFile.INI;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactTradeView.DialogForm
{
    /// <summary>
    /// 用户配置form
    /// </summary>
    public class UserSet : MyForm
    {
        /// <summary>
        /// Main window that supplies the ControlsRectangle layout table read by SetControl and
        /// SetLocation. Its AddCommodityInfoSync and AddHQDataSync are called after the watch list
        /// is saved.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Set by any of the four move buttons, even when nothing actually moves. btnSubmit
        /// rewrites MyCommodityID and refreshes the main form only while it is true. Nothing in
        /// this class sets it back to false.
        /// </summary>
        private bool commodityUpdateFlag;

        /// <summary>
        /// Per-user settings path, fixed when the form is constructed from the current user ID: for
        /// user ID "u1" it is "ReactModule/Config/u1ReactTradeSet.ini". Each write in
        /// btnSubmit_Click opens this path again.
        /// </summary>
        private string IniFileName = "ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ReactTradeSet.ini";
        /// <summary>
        /// 构造函数，传入主窗口form用于刷新界面
        /// </summary>
        /// <param name="mainForm"></param>
        public UserSet(MainForm mainForm)
        {
            // Only the controls are built here. Styling, layout and data wait for UserSet_Load,
            // which relies on mainForm being assigned below.
            InitializeComponent();

            this.mainForm = mainForm;
        }

        /// <summary>
        /// 设置from界面的所有文字，国际化
        /// </summary>
        private void SetControlText()
        {
            // Icon comes from the shared system config, and every caption below is looked up by
            // resource key. These replace the designer texts.
            this.Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            this.btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            this.btnSubmit.Text = ReaderResourceObject.GetResourceString("MakeSure");
            this.chkFailDialog.Text = ReaderResourceObject.GetResourceString("FailDialog");
            this.chkLock.Text = ReaderResourceObject.GetResourceString("IsAutoLock");
            this.chkShowDialog.Text = ReaderResourceObject.GetResourceString("ShowDialog");
            this.chkSuccessDialog.Text = ReaderResourceObject.GetResourceString("SuccessDialog");
            this.labShowStyle.Text = ReaderResourceObject.GetResourceString("HQCardShowStyle");
            this.labCommodity.Text = ReaderResourceObject.GetResourceString("CommodityIdList");
            this.labFloatWindowStayTime.Text = ReaderResourceObject.GetResourceString("FloatWindowStayTime");
            this.labLockTime.Text = ReaderResourceObject.GetResourceString("Minute");
            this.labMyCommodity.Text = ReaderResourceObject.GetResourceString("MyCommodity");
            this.labSecond.Text = ReaderResourceObject.GetResourceString("Second");
            this.rdoHorizon.Text = ReaderResourceObject.GetResourceString("Horizon");
            this.rdoVertical.Text = ReaderResourceObject.GetResourceString("Vertical");
            tpSetCommodity.Text = ReaderResourceObject.GetResourceString("SetCommodity");
            tpSetOther.Text = ReaderResourceObject.GetResourceString("SetOther");
        }

        /// <summary>
        /// 设置界面颜色
        /// </summary>
        private void SetColor()
        {
            // Every colour is taken from SysColors, so the dialog follows the current colour
            // scheme.
            labSetBottom.BackColor = SysColors.SplitContainerBackColor;
            //摆单起始颜色
            this.BackColor = SysColors.ShowDialogTopColor;
            //摆单鼠标滑过颜色
            this.MouseEnterBoxBackColor = SysColors.ScrollBarColor;
            //摆单板块边缘颜色
            tabControlSet.BorderColor = SysColors.CboBorderColor;
            //摆单headerback颜色
            this.tabControlSet.TabHeaderBackColor = SysColors.TabHeaderBackColor;
            //摆单鼠标滑过headerback颜色
            this.tabControlSet.TabHeaderSelectedBackColor = SysColors.TabHeaderSelectedBackColor;
            //摆单字体颜色
            this.tabControlSet.TabHeaderForeColor = SysColors.TabHeaderForeColor;
            //摆单内容颜色
            tabControlSet.BackColor = SysColors.ShowDialogContentColor;
            //摆单title分割线颜色
            this.tabControlSet.TabTitleSplitColor = SysColors.TabHeaderSplitColor;
            //摆单form头部文字颜色
            this.TitleFontColor = SysColors.FormTopForColor;
            //最下部区域颜色
            this.panel1.BackColor = this.tpSetCommodity.BackColor = this.grpCloseMode.BackColor = tpSetOther.BackColor = SysColors.ShowDialogContentColor;
            this.panel1.ForeColor = this.tpSetCommodity.ForeColor = this.grpCloseMode.ForeColor = tpSetOther.ForeColor = SysColors.ForeColor;
            //lstbox颜色
            this.lstCommodity.BackColor = this.lstMyCommodity.BackColor = SysColors.BackColor;
            this.lstCommodity.ForeColor = this.lstMyCommodity.ForeColor = SysColors.ForeColor;
            //确定取消按钮颜色
            this.btnSubmit.ForeColor = SysColors.ButtonForeColor;
            this.btnSubmit.BackColor = SysColors.SureButtonBackColor;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            this.btnCancel.BackColor = SysColors.CancelButtonBackColor;
            this.btnCancel.ForeColor = SysColors.ButtonForeColor;
            this.btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            //btn颜色
            btnAdd.FlatAppearance.MouseOverBackColor = btnAllAdd.FlatAppearance.MouseOverBackColor = btnDelete.FlatAppearance.MouseOverBackColor = btnAllDelete.FlatAppearance.MouseOverBackColor = SysColors.ShowDialogContentColor;
            btnAdd.FlatAppearance.MouseDownBackColor = btnAllAdd.FlatAppearance.MouseDownBackColor = btnDelete.FlatAppearance.MouseDownBackColor = btnAllDelete.FlatAppearance.MouseDownBackColor = SysColors.ShowDialogContentColor;
            //数字选择框颜色
            this.nudFloatWindowStayTime.BackColor = this.nudLockTime.BackColor = SysColors.CboBaseColor;
            this.nudFloatWindowStayTime.BaseColor = this.nudLockTime.BaseColor = SysColors.CboBaseColor;
            this.nudFloatWindowStayTime.ForeColor = this.nudLockTime.ForeColor = SysColors.ForeColor;
            this.nudFloatWindowStayTime.ArrowColor = this.nudLockTime.ArrowColor = SysColors.NumArrowColor;
            //自动滚动条颜色
            SetScrollVStyle(lstCommodity);
            // Scroll styles copy each list's BackColor, so these calls must come after the list
            // colour assignments above. RefreshControl then redraws both lists with the new
            // scheme.
            SetScrollVStyle(lstMyCommodity);
            this.lstCommodity.RefreshControl();
            this.lstMyCommodity.RefreshControl();
        }

        /// <summary>
        /// 设置列表滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollVStyle(MyListBox dgv)
        {
            // Builds a flat vertical scroll style with no images. The track takes the list's
            // current BackColor, and the thumb uses ScrollBarColor both normally and on hover.
            // Callers must colour the list first, and the bar width is scaled from 12 design
            // pixels.
            MyScrollVStyle style = new MyScrollVStyle();
            style.IsLeftRightBtnShow = false;
            style.ScrollBarBackImage = null;
            style.ScrollBarBackImageOver = null;
            style.ScrollBackImage = null;
            style.ScrollBackColor = dgv.BackColor;
            style.ScrollBarBackColor = SysColors.ScrollBarColor;
            style.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            style.OtherColor = Color.Transparent;
            dgv.ScrollVStyle = style;

            //卷动条宽度
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected in the available list, this warns and leaves both lists and
            // commodityUpdateFlag unchanged.
            if (lstCommodity.SelectedIndex == -1)
            {
                MyMessageBox.Show("请选择商品代码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                return;
            }
            commodityUpdateFlag = true;
            // The selected name is appended to the end of the watch list, not placed in any sorted
            // position.
            lstMyCommodity.Items.Add(lstCommodity.Text);
            int index = lstCommodity.SelectedIndex;
            lstCommodity.Items.RemoveAt(index);

            // The remaining items are copied out, the list is cleared and then refilled in the
            // same order, so lstCommodity's item collection is rebuilt from scratch.
            ArrayList tempList = new ArrayList();
            for (int i = 0; i < this.lstCommodity.Items.Count; i++)
            {
                tempList.Add(lstCommodity.Items[i]);
            }
            lstCommodity.Items.Clear();
            for (int i = 0; i < tempList.Count; i++)
            {
                lstCommodity.Items.Add(tempList[i]);
            }
            // Keeps the selection at the same position, or steps back one when the last item was
            // removed. With three items and index 2 removed, Count becomes 2, so index 1 is
            // selected. Removing the only item yields index -1, which leaves nothing selected.
            if (index > -1)
            {
                if (index >= lstCommodity.Items.Count)
                {
                    lstCommodity.SelectedIndex = index - 1;
                }
                else
                {
                    lstCommodity.SelectedIndex = index;
                }
            }

            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Mirror of btnAdd_Click in the other direction. The selected watch-list name goes to
            // the end of the available list, so its earlier position there is not restored.
            if (lstMyCommodity.SelectedIndex == -1)
            {
                MyMessageBox.Show("请选择商品代码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                return;
            }
            commodityUpdateFlag = true;
            lstCommodity.Items.Add(lstMyCommodity.Text);
            int index = lstMyCommodity.SelectedIndex;
            lstMyCommodity.Items.RemoveAt(index);

            ArrayList tempList = new ArrayList();
            for (int i = 0; i < this.lstMyCommodity.Items.Count; i++)
            {
                tempList.Add(lstMyCommodity.Items[i]);
            }
            lstMyCommodity.Items.Clear();
            for (int i = 0; i < tempList.Count; i++)
            {
                lstMyCommodity.Items.Add(tempList[i]);
            }
            // Same reselection rule as in btnAdd_Click, applied to the watch list.
            if (index > -1)
            {
                if (index >= lstMyCommodity.Items.Count)
                {
                    lstMyCommodity.SelectedIndex = index - 1;
                }
                else
                {
                    lstMyCommodity.SelectedIndex = index;
                }
            }

            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        /// <param name="control"></param>
        private void SetControl(Control control)
        {
            // Looks up the design rectangle by the control's Name under the "UserSet" entry of the
            // main form's layout table. A control without an entry keeps its designer location and
            // size.
            if (mainForm.ControlsRectangle.ContainsKey("UserSet"))
            {
                if (mainForm.ControlsRectangle["UserSet"].ContainsKey(control.Name))
                {
                    control.Location = new Point(mainForm.ControlsRectangle["UserSet"][control.Name].X, mainForm.ControlsRectangle["UserSet"][control.Name].Y);
                    control.Size = new Size(mainForm.ControlsRectangle["UserSet"][control.Name].Width, mainForm.ControlsRectangle["UserSet"][control.Name].Height);
                }
            }
        }

        /// <summary>
        /// 设置摆单控件的相对位置及大小及按钮的图片
        /// </summary>
        private void SetLocation()
        {
            // Form and panel sizes are scaled through ControlLayout from 504×398 and 476×398
            // design units before individual controls are placed.
            this.Height = ControlLayout.ResizelHeight(504);
            this.Width = ControlLayout.ResizeWidth(398);
            this.panel1.Height = ControlLayout.ResizelHeight(476);
            this.panel1.Width = ControlLayout.ResizeWidth(398);

            SetControl(this.tabControlSet);
            // Tab header size comes from the "tabControlExSetItemSize" entry with 12 added to its
            // height, so a 102×30 entry gives 102×42.
            tabControlSet.ItemSize = new Size(mainForm.ControlsRectangle["UserSet"]["tabControlExSetItemSize"].Width, mainForm.ControlsRectangle["UserSet"]["tabControlExSetItemSize"].Height + 12);

            // Only direct children of each tab page are placed, so controls inside grpCloseMode
            // are not visited.
            foreach (Control item in this.tpSetCommodity.Controls)
            {
                SetControl(item);
            }

            foreach (Control item in this.tpSetOther.Controls)
            {
                SetControl(item);
            }

            this.SetControl(this.btnSubmit);
            this.SetControl(this.btnCancel);
        }

        /// <summary>
        /// 设置按钮图标
        /// </summary>
        private void SetButtonImage()
        {
            // Button images load from the active skin's Image folder. new Bitmap throws when a
            // file is missing, and these calls run before UserSet_Load's try block.
            btnAdd.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/btnAdd.png"));
            btnDelete.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/btnDelet.png"));
            btnAllAdd.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/btnAddALL.png"));
            btnAllDelete.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/btnDeletAll.png"));
        }

        private void UserSet_Load(object sender, EventArgs e)
        {
            // Styling, images, fonts, layout and captions are applied before any data is read, so
            // they take effect even when loading returns early below.
            SetColor();
            SetButtonImage();
            SetFont();
            this.SetLocation();
            SetControlText();
            try
            {
                Dictionary<string, CommodityCollectionVO> comCollection = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                // With no commodities the method returns at once. The checkboxes then keep their
                // designer defaults and the final RefreshControl calls are skipped.
                if (comCollection == null || comCollection.Count == 0)
                {
                    return;
                }

                // Only these four flags and HQAgreement are read back here. The lock time,
                // float-window time and close-mode controls are not filled.
                chkLock.Checked = ReactSetInfo.LockEnable;
                chkShowDialog.Checked = ReactSetInfo.ShowDialog;
                chkFailDialog.Checked = ReactSetInfo.FailShowDialog;
                chkSuccessDialog.Checked = ReactSetInfo.SuccessShowDialog;
                int hqAgreement = ReactSetInfo.HQAgreement;
                // 0 selects horizontal and 1 vertical. Any other value leaves the designer
                // default, which is horizontal.
                switch (hqAgreement)
                {
                    case 0:
                        rdoHorizon.Checked = true;
                        break;
                    case 1:
                        rdoVertical.Checked = true;
                        break;
                    default:
                        break;
                }
                lstCommodity.Items.Clear();
                lstMyCommodity.Items.Clear();
                // Without a saved watch list, every commodity name goes into the available list in
                // dictionary enumeration order.
                if (ReactSetInfo.MyCommodityID == null || ReactSetInfo.MyCommodityID.Length == 0)
                {
                    foreach (string key in comCollection.Keys)
                    {
                        lstCommodity.Items.Add(comCollection[key].CommodityName);
                    }
                }
                else
                {
                    if (ReactSetInfo.MyCommodityID != null && ReactSetInfo.MyCommodityID.Length != 0)
                    {
                        // Watch-list names are added in saved ID order by matching each
                        // CommodityCollectionVO.CommodityID. An ID with no match adds nothing, and
                        // an ID saved twice adds its name twice.
                        for (int i = 0; i < ReactSetInfo.MyCommodityID.Length; i++)
                        {
                            foreach (CommodityCollectionVO commodityInfo in comCollection.Values)
                            {
                                if (commodityInfo.CommodityID == ReactSetInfo.MyCommodityID[i])
                                {
                                    lstMyCommodity.Items.Add(commodityInfo.CommodityName);
                                }
                            }
                        }
                        // The available list receives every dictionary key not among the saved
                        // IDs. Here the match is on the key rather than on CommodityID.
                        foreach (string key in comCollection.Keys)
                        {
                            bool isHave = false;
                            for (int i = 0; i < ReactSetInfo.MyCommodityID.Length; i++)
                            {
                                if (key == ReactSetInfo.MyCommodityID[i])
                                {
                                    isHave = true;
                                    break;
                                }
                            }
                            if (!isHave)
                            {
                                lstCommodity.Items.Add(comCollection[key].CommodityName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any load failure is logged with its message only. The form stays open with
                // whatever was filled so far.
                ReactMemoryData.GetInstance().ReactLogger.Error("设置加载出错，错误原因：" + ex.Message);
            }

            this.lstCommodity.RefreshControl();
            this.lstMyCommodity.RefreshControl();
        }

        /// <summary>
        /// 设置界面字体
        /// </summary>
        private void SetFont()
        {
            // Every direct child of the panel and of both tab pages gets SixTeenFont first, and
            // the four buttons below then override it with FourTeenFont, so this order must stay.
            // btnAllAdd and btnAllDelete keep SixTeenFont.
            foreach (object control in this.panel1.Controls)
            {
                ((Control)control).Font = ReactFont.SixTeenFont;
            }

            foreach (object control in this.tpSetCommodity.Controls)
            {
                ((Control)control).Font = ReactFont.SixTeenFont;
            }

            foreach (object control in this.tpSetOther.Controls)
            {
                ((Control)control).Font = ReactFont.SixTeenFont;
            }

            this.btnSubmit.Font = ReactFont.FourTeenFont;
            this.btnCancel.Font = ReactFont.FourTeenFont;
            this.btnAdd.Font = ReactFont.FourTeenFont;
            this.btnDelete.Font = ReactFont.FourTeenFont;
        }

        /// <summary>
        /// 是否锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            // The lock-time input and its unit label are visible only while automatic locking is
            // checked.
            this.nudLockTime.Visible = chkLock.Checked;
            this.labLockTime.Visible = chkLock.Checked;
        }

        /// <summary>
        /// 锁定时间设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudLockTime_KeyUp(object sender, KeyEventArgs e)
        {
            // Clamps a typed value above Maximum (60 in the designer) back to Maximum and marks
            // the key as handled.
            if (nudLockTime.Value > nudLockTime.Maximum)
            {
                nudLockTime.Value = nudLockTime.Maximum;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 设置提交按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // msg becomes non-empty only when a dialog or display option changes. A watch-list
            // change alone closes the form without any message.
            string msg = "";

            if (commodityUpdateFlag)
            {
                string strCommodityID = "";
                Dictionary<string, CommodityCollectionVO> comCollection = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                // If the commodity collection is null, submit returns without saving anything,
                // checkbox changes included, and without closing the form.
                if (comCollection == null)
                {
                    return;
                }
                // Names are turned back into IDs by matching CommodityName against every
                // collection entry, so a name shared by two commodities contributes both IDs. For
                // names A and B with IDs 10 and 20, the string becomes "10,20," before trimming.
                for (int i = 0; i < lstMyCommodity.Items.Count; i++)
                {
                    foreach (CommodityCollectionVO commodityInfo in comCollection.Values)
                    {
                        if (commodityInfo.CommodityName == lstMyCommodity.Items[i].ToString())
                        {
                            strCommodityID += commodityInfo.CommodityID + ",";
                        }
                    }
                }
                if (!string.IsNullOrEmpty(strCommodityID))
                {
                    // Drops the trailing comma, so "10,20," becomes "10,20". An empty watch list
                    // skips this and writes an empty value.
                    strCommodityID = strCommodityID.Remove(strCommodityID.LastIndexOf(','));
                }
                IniFile iniFile = new IniFile(IniFileName);
                iniFile.IniWriteValue("Set", "MyCommodityID", strCommodityID);
                // InitReactSetInfo is called right after the write, before the main form rebuilds
                // its commodity and quote data.
                ReactSetInfo.InitReactSetInfo();
                mainForm.AddCommodityInfoSync();
                mainForm.AddHQDataSync();
            }
            // Each option is compared with ReactSetInfo and is stored in memory and written to the
            // INI only when it differs. Unchanged keys are not rewritten.
            if (chkShowDialog.Checked != ReactSetInfo.ShowDialog)
            {
                ReactSetInfo.ShowDialog = chkShowDialog.Checked;
                IniFile iniFile = new IniFile(IniFileName);
                iniFile.IniWriteValue("Set", "ShowDialog", ReactSetInfo.ShowDialog.ToString());
                msg = "修改成功";
            }
            if (chkFailDialog.Checked != ReactSetInfo.FailShowDialog)
            {
                ReactSetInfo.FailShowDialog = chkFailDialog.Checked;
                IniFile iniFile = new IniFile(IniFileName);
                iniFile.IniWriteValue("Set", "FailShowDialog", ReactSetInfo.FailShowDialog.ToString());
                msg = "修改成功";
            }

            // Vertical maps to 1 and anything else to 0, the same encoding UserSet_Load reads
            // back.
            int hqAgreement = 0;
            if (rdoVertical.Checked)
            {
                hqAgreement = 1;
            }
            if (hqAgreement != ReactSetInfo.HQAgreement)
            {
                ReactSetInfo.HQAgreement = hqAgreement;
                IniFile iniFile = new IniFile(IniFileName);
                iniFile.IniWriteValue("Set", "HQAgreement", ReactSetInfo.HQAgreement.ToString());
                msg = "修改成功";
            }
            if (!string.IsNullOrEmpty(msg))
            {
                MyMessageBox.Show(msg, ReaderResourceObject.GetResourceString("ModifyResult"), MessageBoxButtons.OK, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
            }

            // The form closes after submit even when nothing changed.
            this.Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UserSet_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this form-level handler sees Escape even while a child control
            // has focus. It then closes without saving.
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Reapplies the layout on every tick. button1 toggles the 300 ms timer that drives
            // this.
            this.button2_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = !this.timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Rereads the layout XML into mainForm.ControlsRectangle and reapplies it, so edits to
            // that file show in the open dialog.
            this.mainForm.ControlsRectangle = ControlsConfig.GetControlInfo("ReactModule/Config/ReactTrade.xml");
            this.SetLocation();
        }

        private void btnAllAdd_Click(object sender, EventArgs e)
        {
            // The flag is raised even when the available list is empty.
            commodityUpdateFlag = true;
            if (lstCommodity != null && lstCommodity.Items.Count > 0)
            {
                // All available names are appended after the existing watch-list entries, and then
                // the source list is cleared.
                this.lstMyCommodity.Items.AddRange(this.lstCommodity.Items);
            }
            lstCommodity.Items.Clear();
            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }

        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            commodityUpdateFlag = true;
            if (lstMyCommodity != null && lstMyCommodity.Items.Count > 0)
            {
                // Same as btnAllAdd_Click in reverse: watch-list names are appended after the
                // available ones.
                this.lstCommodity.Items.AddRange(this.lstMyCommodity.Items);
            }
            this.lstMyCommodity.Items.Clear();
            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }

        private void UserSet_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tpSetCommodity_Paint(object sender, PaintEventArgs e)
        {
            // Both lists have no border, so a frame in TextBoxBorderColor is drawn one pixel
            // outside each. A list at (5,45) sized 116×221 gets a rectangle at (4,44) sized
            // 117×222.
            Graphics g = tpSetCommodity.CreateGraphics();
            g.DrawRectangle(new Pen(SysColors.TextBoxBorderColor), new Rectangle(lstCommodity.Location.X - 1, lstCommodity.Location.Y - 1, lstCommodity.Width + 1, lstCommodity.Height + 1));
            g.DrawRectangle(new Pen(SysColors.TextBoxBorderColor), new Rectangle(lstMyCommodity.Location.X - 1, lstMyCommodity.Location.Y - 1, lstMyCommodity.Width + 1, lstMyCommodity.Height + 1));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are handled here only when one of the two lists has focus. Otherwise normal
            // command-key processing applies.
            MyListBox lstBox = null;
            if (lstMyCommodity.Focused)
            {
                lstBox = this.lstMyCommodity;
            }
            else if (this.lstCommodity.Focused)
            {
                lstBox = this.lstCommodity;
            }
            if (lstBox == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Rows per page: with the designer sizes, 221 / 17 gives 13.
            int count = lstBox.Height / lstBox.ItemHeight;
            switch (keyData)
            {
                case Keys.Up://设置上键
                    // Up from the first row wraps to the last. In an empty list this sets -1.
                    if (lstBox.SelectedIndex > 0)
                    {
                        lstBox.SelectedIndex -= 1;
                    }
                    else
                    {
                        lstBox.SelectedIndex = lstBox.Items.Count - 1;
                    }
                    break;
                case Keys.Down:
                    // Down past the last row wraps to the first, but only when the list has items.
                    if (lstBox.SelectedIndex < lstBox.Items.Count - 1)
                    {
                        lstBox.SelectedIndex += 1;
                    }
                    else if (lstBox.Items.Count > 0)
                    {
                        lstBox.SelectedIndex = 0;
                    }
                    break;
                case Keys.PageUp:
                    // PageUp steps back a full page, or jumps to the top when no more than a page
                    // remains above. With 13 rows, index 20 becomes 7 and index 13 becomes 0.
                    if (lstBox.SelectedIndex > count)
                    {
                        lstBox.SelectedIndex -= count;
                    }
                    else if (lstBox.Items.Count > 0)
                    {
                        lstBox.SelectedIndex = 0;
                    }
                    break;
                case Keys.PageDown:
                    // PageDown steps forward a page, or goes to the last row. With 30 items and 13
                    // rows, index 10 becomes 23 and index 17 becomes 29.
                    if (lstBox.SelectedIndex < lstBox.Items.Count - count)
                    {
                        lstBox.SelectedIndex += count;
                    }
                    else
                    {
                        lstBox.SelectedIndex = lstBox.Items.Count - 1;
                    }
                    break;
            }
            lstBox.Focus();
            // Every key is reported as handled while a list has focus, so none reaches base
            // processing in that case.
            return true;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. SetLocation later replaces positions and sizes for controls that have
        /// layout-table entries, and several option controls start hidden here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new ZenvovelButton();
            this.btnSubmit = new ZenvovelButton();
            this.tabControlSet = new TabControlEx();
            this.tpSetCommodity = new System.Windows.Forms.TabPage();
            this.btnAllDelete = new MyButtonEx();
            this.btnAllAdd = new MyButtonEx();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDelete = new MyButtonEx();
            this.btnAdd = new MyButtonEx();
            this.lstMyCommodity = new MyListBox();
            this.labMyCommodity = new System.Windows.Forms.Label();
            this.labCommodity = new System.Windows.Forms.Label();
            this.lstCommodity = new MyListBox();
            this.tpSetOther = new System.Windows.Forms.TabPage();
            this.rdoVertical = new System.Windows.Forms.RadioButton();
            this.labShowStyle = new System.Windows.Forms.Label();
            this.rdoHorizon = new System.Windows.Forms.RadioButton();
            this.labSetBottom = new System.Windows.Forms.Label();
            this.btnReSetFont = new System.Windows.Forms.Button();
            this.btnsetFont = new System.Windows.Forms.Button();
            this.labSecond = new System.Windows.Forms.Label();
            this.nudFloatWindowStayTime = new NumericUpDownEx();
            this.labFloatWindowStayTime = new System.Windows.Forms.Label();
            this.grpCloseMode = new System.Windows.Forms.GroupBox();
            this.chkSetDoubleClick = new System.Windows.Forms.CheckBox();
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
            this.rdoCloseMode2 = new System.Windows.Forms.RadioButton();
            this.rdoCloseMode3 = new System.Windows.Forms.RadioButton();
            this.rdoCloseMode1 = new System.Windows.Forms.RadioButton();
            this.chkSuccessDialog = new System.Windows.Forms.CheckBox();
            this.chkFailDialog = new System.Windows.Forms.CheckBox();
            this.chkShowDialog = new System.Windows.Forms.CheckBox();
            this.nudLockTime = new NumericUpDownEx();
            this.labLockTime = new System.Windows.Forms.Label();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.tabControlSet.SuspendLayout();
            this.tpSetCommodity.SuspendLayout();
            this.tpSetOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFloatWindowStayTime)).BeginInit();
            this.grpCloseMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.tabControlSet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(331, 378);
            this.panel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Angle = 0;
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(190, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = ControlStyleEnum.Flat;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSubmit.Angle = 0;
            this.btnSubmit.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSubmit.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSubmit.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.FilletRadius = 0;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSubmit.IsSpecialBackColor = false;
            this.btnSubmit.Location = new System.Drawing.Point(65, 345);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.Style = ControlStyleEnum.Flat;
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "确  定";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // tabControlSet
            // 
            this.tabControlSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSet.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tabControlSet.BackColor = System.Drawing.Color.FromArgb(19, 47, 89);
            this.tabControlSet.BorderColor = System.Drawing.SystemColors.Control;
            this.tabControlSet.Controls.Add(this.tpSetCommodity);
            this.tabControlSet.Controls.Add(this.tpSetOther);
            this.tabControlSet.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlSet.HeaderBackGroundImage = null;
            this.tabControlSet.IsCloseEnable = false;
            this.tabControlSet.IsRender = false;
            this.tabControlSet.ItemSize = new System.Drawing.Size(102, 30);
            this.tabControlSet.Location = new System.Drawing.Point(0, 10);
            this.tabControlSet.MinTabCount = 2;
            this.tabControlSet.Name = "tabControlSet";
            this.tabControlSet.Radius = 12;
            this.tabControlSet.SelectedIndex = 0;
            this.tabControlSet.SelectImage = null;
            this.tabControlSet.Size = new System.Drawing.Size(331, 320);
            this.tabControlSet.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSet.SlopeDis = ((short)(0));
            this.tabControlSet.Style = StyleEnum.Rectangle;
            this.tabControlSet.TabHeaderBackColor = System.Drawing.Color.FromArgb(13, 103, 242);
            this.tabControlSet.TabHeaderForeColor = System.Drawing.Color.White;
            this.tabControlSet.TabHeaderSelectedBackColor = System.Drawing.Color.FromArgb(9, 165, 254);
            this.tabControlSet.TabHeaderSelectedForeColor = System.Drawing.Color.White;
            this.tabControlSet.TabIndex = 0;
            this.tabControlSet.TabPagePadding = new System.Windows.Forms.Padding(4);
            this.tabControlSet.TabSplit = 12;
            this.tabControlSet.TabTitleSplitColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // 
            // tpSetCommodity
            // 
            this.tpSetCommodity.BackColor = System.Drawing.SystemColors.Control;
            this.tpSetCommodity.Controls.Add(this.btnAllDelete);
            this.tpSetCommodity.Controls.Add(this.btnAllAdd);
            this.tpSetCommodity.Controls.Add(this.button2);
            this.tpSetCommodity.Controls.Add(this.button1);
            this.tpSetCommodity.Controls.Add(this.btnDelete);
            this.tpSetCommodity.Controls.Add(this.btnAdd);
            this.tpSetCommodity.Controls.Add(this.lstMyCommodity);
            this.tpSetCommodity.Controls.Add(this.labMyCommodity);
            this.tpSetCommodity.Controls.Add(this.labCommodity);
            this.tpSetCommodity.Controls.Add(this.lstCommodity);
            this.tpSetCommodity.Location = new System.Drawing.Point(4, 34);
            this.tpSetCommodity.Margin = new System.Windows.Forms.Padding(0);
            this.tpSetCommodity.Name = "tpSetCommodity";
            this.tpSetCommodity.Size = new System.Drawing.Size(323, 282);
            this.tpSetCommodity.TabIndex = 0;
            this.tpSetCommodity.Text = "设置自选商品";
            this.tpSetCommodity.Paint += new System.Windows.Forms.PaintEventHandler(this.tpSetCommodity_Paint);
            // 
            // btnAllDelete
            // 
            this.btnAllDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAllDelete.FlatAppearance.BorderSize = 0;
            this.btnAllDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllDelete.Location = new System.Drawing.Point(137, 223);
            this.btnAllDelete.Name = "btnAllDelete";
            this.btnAllDelete.Size = new System.Drawing.Size(48, 20);
            this.btnAllDelete.TabIndex = 29;
            this.btnAllDelete.Click += new System.EventHandler(this.btnAllDelete_Click);
            // 
            // btnAllAdd
            // 
            this.btnAllAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAllAdd.FlatAppearance.BorderSize = 0;
            this.btnAllAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllAdd.Location = new System.Drawing.Point(137, 130);
            this.btnAllAdd.Name = "btnAllAdd";
            this.btnAllAdd.Size = new System.Drawing.Size(48, 20);
            this.btnAllAdd.TabIndex = 28;
            this.btnAllAdd.UseVisualStyleBackColor = false;
            this.btnAllAdd.Click += new System.EventHandler(this.btnAllAdd_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(120, 32);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 27;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(118, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 26;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDelete.Location = new System.Drawing.Point(137, 155);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(48, 20);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(137, 90);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 20);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstMyCommodity
            // 
            this.lstMyCommodity.BindingCob = null;
            this.lstMyCommodity.BorderColor = System.Drawing.Color.Black;
            this.lstMyCommodity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstMyCommodity.ItemHeight = 17;
            this.lstMyCommodity.Location = new System.Drawing.Point(201, 45);
            this.lstMyCommodity.Name = "lstMyCommodity";
            this.lstMyCommodity.Size = new System.Drawing.Size(116, 221);
            this.lstMyCommodity.TabIndex = 23;
            this.lstMyCommodity.TabStop = false;
            // 
            // labMyCommodity
            // 
            this.labMyCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labMyCommodity.AutoSize = true;
            this.labMyCommodity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labMyCommodity.Location = new System.Drawing.Point(199, 25);
            this.labMyCommodity.Name = "labMyCommodity";
            this.labMyCommodity.Size = new System.Drawing.Size(92, 17);
            this.labMyCommodity.TabIndex = 22;
            this.labMyCommodity.Text = "自选商品代码：";
            // 
            // labCommodity
            // 
            this.labCommodity.AutoSize = true;
            this.labCommodity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCommodity.Location = new System.Drawing.Point(5, 25);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new System.Drawing.Size(92, 17);
            this.labCommodity.TabIndex = 21;
            this.labCommodity.Text = "商品代码列表：";
            // 
            // lstCommodity
            // 
            this.lstCommodity.BindingCob = null;
            this.lstCommodity.BorderColor = System.Drawing.Color.Black;
            this.lstCommodity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstCommodity.ItemHeight = 17;
            this.lstCommodity.Location = new System.Drawing.Point(5, 45);
            this.lstCommodity.Name = "lstCommodity";
            this.lstCommodity.Size = new System.Drawing.Size(116, 221);
            this.lstCommodity.TabIndex = 20;
            this.lstCommodity.TabStop = false;
            // 
            // tpSetOther
            // 
            this.tpSetOther.BackColor = System.Drawing.SystemColors.Control;
            this.tpSetOther.Controls.Add(this.rdoVertical);
            this.tpSetOther.Controls.Add(this.labShowStyle);
            this.tpSetOther.Controls.Add(this.rdoHorizon);
            this.tpSetOther.Controls.Add(this.labSetBottom);
            this.tpSetOther.Controls.Add(this.btnReSetFont);
            this.tpSetOther.Controls.Add(this.btnsetFont);
            this.tpSetOther.Controls.Add(this.labSecond);
            this.tpSetOther.Controls.Add(this.nudFloatWindowStayTime);
            this.tpSetOther.Controls.Add(this.labFloatWindowStayTime);
            this.tpSetOther.Controls.Add(this.grpCloseMode);
            this.tpSetOther.Controls.Add(this.chkSuccessDialog);
            this.tpSetOther.Controls.Add(this.chkFailDialog);
            this.tpSetOther.Controls.Add(this.chkShowDialog);
            this.tpSetOther.Controls.Add(this.nudLockTime);
            this.tpSetOther.Controls.Add(this.labLockTime);
            this.tpSetOther.Controls.Add(this.chkLock);
            this.tpSetOther.Location = new System.Drawing.Point(4, 34);
            this.tpSetOther.Name = "tpSetOther";
            this.tpSetOther.Size = new System.Drawing.Size(323, 282);
            this.tpSetOther.TabIndex = 3;
            this.tpSetOther.Text = "自定义配置";
            // 
            // rdoVertical
            // 
            this.rdoVertical.AutoSize = true;
            this.rdoVertical.Location = new System.Drawing.Point(117, 87);
            this.rdoVertical.Name = "rdoVertical";
            this.rdoVertical.Size = new System.Drawing.Size(74, 21);
            this.rdoVertical.TabIndex = 15;
            this.rdoVertical.Text = "垂直显示";
            this.rdoVertical.UseVisualStyleBackColor = true;
            this.rdoVertical.Visible = false;
            // 
            // labShowStyle
            // 
            this.labShowStyle.AutoSize = true;
            this.labShowStyle.Location = new System.Drawing.Point(12, 84);
            this.labShowStyle.Name = "labShowStyle";
            this.labShowStyle.Size = new System.Drawing.Size(92, 17);
            this.labShowStyle.TabIndex = 16;
            this.labShowStyle.Text = "报价牌显示方式";
            this.labShowStyle.Visible = false;
            // 
            // rdoHorizon
            // 
            this.rdoHorizon.AutoSize = true;
            this.rdoHorizon.Checked = true;
            this.rdoHorizon.Location = new System.Drawing.Point(242, 87);
            this.rdoHorizon.Name = "rdoHorizon";
            this.rdoHorizon.Size = new System.Drawing.Size(74, 21);
            this.rdoHorizon.TabIndex = 14;
            this.rdoHorizon.TabStop = true;
            this.rdoHorizon.Text = "水平显示";
            this.rdoHorizon.UseVisualStyleBackColor = true;
            this.rdoHorizon.Visible = false;
            // 
            // labSetBottom
            // 
            this.labSetBottom.Location = new System.Drawing.Point(197, 81);
            this.labSetBottom.Name = "labSetBottom";
            this.labSetBottom.Size = new System.Drawing.Size(41, 12);
            this.labSetBottom.TabIndex = 29;
            // 
            // btnReSetFont
            // 
            this.btnReSetFont.Location = new System.Drawing.Point(90, 168);
            this.btnReSetFont.Name = "btnReSetFont";
            this.btnReSetFont.Size = new System.Drawing.Size(86, 23);
            this.btnReSetFont.TabIndex = 27;
            this.btnReSetFont.Text = "恢复默认字体";
            this.btnReSetFont.UseVisualStyleBackColor = true;
            this.btnReSetFont.Visible = false;
            // 
            // btnsetFont
            // 
            this.btnsetFont.Location = new System.Drawing.Point(9, 168);
            this.btnsetFont.Name = "btnsetFont";
            this.btnsetFont.Size = new System.Drawing.Size(75, 23);
            this.btnsetFont.TabIndex = 26;
            this.btnsetFont.Text = "设置字体";
            this.btnsetFont.UseVisualStyleBackColor = true;
            this.btnsetFont.Visible = false;
            // 
            // labSecond
            // 
            this.labSecond.AutoSize = true;
            this.labSecond.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSecond.Location = new System.Drawing.Point(192, 142);
            this.labSecond.Name = "labSecond";
            this.labSecond.Size = new System.Drawing.Size(20, 17);
            this.labSecond.TabIndex = 25;
            this.labSecond.Text = "秒";
            this.labSecond.Visible = false;
            // 
            // nudFloatWindowStayTime
            // 
            this.nudFloatWindowStayTime.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudFloatWindowStayTime.BackColor = System.Drawing.SystemColors.Window;
            this.nudFloatWindowStayTime.Location = new System.Drawing.Point(139, 138);
            this.nudFloatWindowStayTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudFloatWindowStayTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFloatWindowStayTime.Name = "nudFloatWindowStayTime";
            this.nudFloatWindowStayTime.Size = new System.Drawing.Size(49, 23);
            this.nudFloatWindowStayTime.Style = ControlStyleEnum.Flat;
            this.nudFloatWindowStayTime.TabIndex = 22;
            this.nudFloatWindowStayTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudFloatWindowStayTime.Visible = false;
            // 
            // labFloatWindowStayTime
            // 
            this.labFloatWindowStayTime.AutoSize = true;
            this.labFloatWindowStayTime.Location = new System.Drawing.Point(7, 141);
            this.labFloatWindowStayTime.Name = "labFloatWindowStayTime";
            this.labFloatWindowStayTime.Size = new System.Drawing.Size(128, 17);
            this.labFloatWindowStayTime.TabIndex = 24;
            this.labFloatWindowStayTime.Text = "浮动提醒窗口停留时间";
            this.labFloatWindowStayTime.Visible = false;
            // 
            // grpCloseMode
            // 
            this.grpCloseMode.Controls.Add(this.chkSetDoubleClick);
            this.grpCloseMode.Controls.Add(this.chkAutoRefresh);
            this.grpCloseMode.Controls.Add(this.rdoCloseMode2);
            this.grpCloseMode.Controls.Add(this.rdoCloseMode3);
            this.grpCloseMode.Controls.Add(this.rdoCloseMode1);
            this.grpCloseMode.Location = new System.Drawing.Point(9, 203);
            this.grpCloseMode.Name = "grpCloseMode";
            this.grpCloseMode.Size = new System.Drawing.Size(287, 43);
            this.grpCloseMode.TabIndex = 23;
            this.grpCloseMode.TabStop = false;
            this.grpCloseMode.Text = "转让方式";
            this.grpCloseMode.Visible = false;
            // 
            // chkSetDoubleClick
            // 
            this.chkSetDoubleClick.AutoSize = true;
            this.chkSetDoubleClick.Location = new System.Drawing.Point(6, 28);
            this.chkSetDoubleClick.Name = "chkSetDoubleClick";
            this.chkSetDoubleClick.Size = new System.Drawing.Size(255, 21);
            this.chkSetDoubleClick.TabIndex = 9;
            this.chkSetDoubleClick.Text = "是否设置双击切换“固定价”与“跟随价”";
            this.chkSetDoubleClick.UseVisualStyleBackColor = true;
            this.chkSetDoubleClick.Visible = false;
            // 
            // chkAutoRefresh
            // 
            this.chkAutoRefresh.AutoSize = true;
            this.chkAutoRefresh.Location = new System.Drawing.Point(90, 28);
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.Size = new System.Drawing.Size(147, 21);
            this.chkAutoRefresh.TabIndex = 7;
            this.chkAutoRefresh.Text = "是否自动刷新交易数据";
            this.chkAutoRefresh.UseVisualStyleBackColor = true;
            this.chkAutoRefresh.Visible = false;
            // 
            // rdoCloseMode2
            // 
            this.rdoCloseMode2.AutoSize = true;
            this.rdoCloseMode2.Location = new System.Drawing.Point(90, 17);
            this.rdoCloseMode2.Name = "rdoCloseMode2";
            this.rdoCloseMode2.Size = new System.Drawing.Size(98, 21);
            this.rdoCloseMode2.TabIndex = 6;
            this.rdoCloseMode2.Text = "指定时间平仓";
            this.rdoCloseMode2.UseVisualStyleBackColor = true;
            // 
            // rdoCloseMode3
            // 
            this.rdoCloseMode3.AutoSize = true;
            this.rdoCloseMode3.Location = new System.Drawing.Point(186, 17);
            this.rdoCloseMode3.Name = "rdoCloseMode3";
            this.rdoCloseMode3.Size = new System.Drawing.Size(98, 21);
            this.rdoCloseMode3.TabIndex = 5;
            this.rdoCloseMode3.Text = "指定价格平仓";
            this.rdoCloseMode3.UseVisualStyleBackColor = true;
            // 
            // rdoCloseMode1
            // 
            this.rdoCloseMode1.AutoSize = true;
            this.rdoCloseMode1.Checked = true;
            this.rdoCloseMode1.Location = new System.Drawing.Point(8, 17);
            this.rdoCloseMode1.Name = "rdoCloseMode1";
            this.rdoCloseMode1.Size = new System.Drawing.Size(86, 21);
            this.rdoCloseMode1.TabIndex = 4;
            this.rdoCloseMode1.TabStop = true;
            this.rdoCloseMode1.Text = "不指定平仓";
            this.rdoCloseMode1.UseVisualStyleBackColor = true;
            // 
            // chkSuccessDialog
            // 
            this.chkSuccessDialog.AutoSize = true;
            this.chkSuccessDialog.Location = new System.Drawing.Point(8, 111);
            this.chkSuccessDialog.Name = "chkSuccessDialog";
            this.chkSuccessDialog.Size = new System.Drawing.Size(219, 21);
            this.chkSuccessDialog.TabIndex = 21;
            this.chkSuccessDialog.Text = "成交后是否弹出成交回报提示对话框";
            this.chkSuccessDialog.UseVisualStyleBackColor = true;
            this.chkSuccessDialog.Visible = false;
            // 
            // chkFailDialog
            // 
            this.chkFailDialog.AutoSize = true;
            this.chkFailDialog.Location = new System.Drawing.Point(8, 60);
            this.chkFailDialog.Name = "chkFailDialog";
            this.chkFailDialog.Size = new System.Drawing.Size(183, 21);
            this.chkFailDialog.TabIndex = 20;
            this.chkFailDialog.Text = "是否使用对话框弹出错误信息";
            this.chkFailDialog.UseVisualStyleBackColor = true;
            // 
            // chkShowDialog
            // 
            this.chkShowDialog.AutoSize = true;
            this.chkShowDialog.Location = new System.Drawing.Point(8, 22);
            this.chkShowDialog.Name = "chkShowDialog";
            this.chkShowDialog.Size = new System.Drawing.Size(171, 21);
            this.chkShowDialog.TabIndex = 18;
            this.chkShowDialog.Text = "下单后是否弹出确认对话框";
            this.chkShowDialog.UseVisualStyleBackColor = true;
            // 
            // nudLockTime
            // 
            this.nudLockTime.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudLockTime.BackColor = System.Drawing.SystemColors.Window;
            this.nudLockTime.Location = new System.Drawing.Point(110, 19);
            this.nudLockTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudLockTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLockTime.Name = "nudLockTime";
            this.nudLockTime.Size = new System.Drawing.Size(49, 23);
            this.nudLockTime.Style = ControlStyleEnum.Flat;
            this.nudLockTime.TabIndex = 17;
            this.nudLockTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLockTime.Visible = false;
            // 
            // labLockTime
            // 
            this.labLockTime.AutoSize = true;
            this.labLockTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labLockTime.Location = new System.Drawing.Point(166, 22);
            this.labLockTime.Name = "labLockTime";
            this.labLockTime.Size = new System.Drawing.Size(32, 17);
            this.labLockTime.TabIndex = 19;
            this.labLockTime.Text = "分钟";
            this.labLockTime.Visible = false;
            // 
            // chkLock
            // 
            this.chkLock.AutoSize = true;
            this.chkLock.Checked = true;
            this.chkLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkLock.Location = new System.Drawing.Point(8, 21);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(99, 21);
            this.chkLock.TabIndex = 16;
            this.chkLock.Text = "是否自动锁定";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UserSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 404);
            this.Controls.Add(this.panel1);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置";
            this.Load += new System.EventHandler(this.UserSet_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserSet_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserSet_KeyDown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControlSet.ResumeLayout(false);
            this.tpSetCommodity.ResumeLayout(false);
            this.tpSetCommodity.PerformLayout();
            this.tpSetOther.ResumeLayout(false);
            this.tpSetOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFloatWindowStayTime)).EndInit();
            this.grpCloseMode.ResumeLayout(false);
            this.grpCloseMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockTime)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Container that timer1 is registered with; it is disposed in Dispose.
        /// </summary>
        private IContainer components;

        private Panel panel1;
        private TabControlEx tabControlSet;
        private TabPage tpSetCommodity;
        private TabPage tpSetOther;
        /// <summary>
        /// Watch list; its item order becomes the saved MyCommodityID order.
        /// </summary>
        private MyListBox lstMyCommodity;
        private Label labMyCommodity;
        private Label labCommodity;
        /// <summary>
        /// Available list: commodity names not in the watch list.
        /// </summary>
        private MyListBox lstCommodity;
        private RadioButton rdoVertical;
        private RadioButton rdoHorizon;
        private Button btnReSetFont;
        private Button btnsetFont;
        private Label labSecond;
        private NumericUpDownEx nudFloatWindowStayTime;
        private Label labFloatWindowStayTime;
        private GroupBox grpCloseMode;
        private CheckBox chkSetDoubleClick;
        private CheckBox chkAutoRefresh;
        private RadioButton rdoCloseMode2;
        private RadioButton rdoCloseMode3;
        private RadioButton rdoCloseMode1;
        private CheckBox chkSuccessDialog;
        private CheckBox chkFailDialog;
        private CheckBox chkShowDialog;
        private NumericUpDownEx nudLockTime;
        private Label labLockTime;
        private CheckBox chkLock;
        private Label labShowStyle;
        private MyButtonEx btnDelete;
        private MyButtonEx btnAdd;
        private MyButtonEx btnAllAdd;
        private MyButtonEx btnAllDelete;
        private ZenvovelButton btnCancel;
        private ZenvovelButton btnSubmit;
        /// <summary>
        /// 300 ms timer that stays off until button1 toggles it. Each tick reapplies the layout
        /// through button2_Click.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// button1 and button2 are hidden in the designer. button1 toggles timer1, and button2
        /// reloads the layout XML.
        /// </summary>
        private Button button1;
        private Button button2;
        private Label labSetBottom;

    }
}
