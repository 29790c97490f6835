/*
 * Runs a dialog that collects one alert setting (type, item, condition, threshold, popup and sound
 * modes, an optional sound file, a valid time range, and a repeat limit per period) and saves it
 * as a row in a per-user XML file through XmlFileHandle. On load the form styles and lays out its
 * controls, then InitAlert fills the combo boxes. Each selection change cascades into the next
 * list and may prefill the threshold from the live quote collections. The confirm button runs
 * AlertDataCheckOut and then either appends a row or overwrites the row whose AlertID equals
 * rowID. The caller must set isUpdateMode and rowID before the form loads.
 */
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactTradeView.Library;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UtilCommon;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using ZenvovelDIYForm;

namespace ReactTradeView.DialogForm
{
    /// <summary>
    /// One instance edits one alert row. Its state lives in the controls and the few fields below,
    /// and nothing is written until btnSure passes validation.
    /// </summary>
    public class AlertSet : MyForm
    {
        #region 变量声明

        /// <summary>
        /// Supplies ControlsRectangle, the layout table that SetControl reads and button2_Click
        /// replaces; it is assigned in the constructor and first read during Load.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// 预警信息文件名称
        /// </summary>
        private string alertFileName = string.Empty;
        /// <summary>
        /// Read at load by InitAlert to decide whether to prefill from the file, and at save by
        /// AlertDataWrite to choose update over append.
        /// </summary>
        public bool isUpdateMode = false;
        /// <summary>
        /// Held while the item and condition handlers take the quote collections; as a per-instance
        /// object it only excludes code that locks this same instance.
        /// </summary>
        public object HQCommDataLock = new object();

        /// <summary>
        /// Static, so all instances of the dialog share it; each read or write replaces it with a
        /// fresh XmlFileHandle before use.
        /// </summary>
        private static XmlFileHandle createXml;
        /// <summary>
        /// AlertID of the row that update mode loads and overwrites; adding a new row does not use
        /// it.
        /// </summary>
        public int rowID = 0;

        /// <summary>
        /// Upper bound for the repeat count, set by cboLimitTime_SelectedIndexChanged from the
        /// chosen period (index 0 gives 10, index 7 gives 3600) and checked in InspectDate.
        /// </summary>
        private long maxMumDate;   

        #region SkinEngine
        private System.ComponentModel.IContainer components;
        private OpenFileDialog OFDYJSY;
        private Panel panAlert;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudRepeatCount;
        private CheckBox chkIsValid;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSure;
        private Label labMaxRepeatCount;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboLimitTime;
        private Label labAt;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtSounds;
        private OwnDrawControl.Zenvovel.Control.MyButton.MyButtonEx btnSounds;
        private CheckBox chkSounds;
        private CheckBox chkShowForm;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtThreshold;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboAlertCondition;
        private Label labAlertCondition;
        private Label labThreshold;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboAlertItem;
        private Label labAlertOption;
        private DateTimePicker dtEndTime;
        private Label labTo;
        private DateTimePicker dtStartTime;
        private Label labValidPeriod;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboAlertType;
        private Label labAlertType;      
        private Label labAlertConditionSet;
        private Label labAlertMode;
        private Button button2;
        private Button button1;
        private Timer timer1;
        private Label labPercent;
        private Label labAlertConditionBottom;
        private Label labInfo;
        private Label labAlertModeBottom;
        private Label labFrequency;
        private Label labFrequencyBottom;
        #endregion

        #endregion
        /// <summary>
        /// 预警设置构造方法
        /// </summary>
        /// <param name="mainForm">主窗体</param>
        public AlertSet(MainForm mainForm)
        {// 预警信息文件名称
            // The user ID is joined to the name with no separator, so for an ID of 42 the path is
            // ReactModule/Config/42alert.xml.
            alertFileName = "ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml";
            this.InitializeComponent();
            // mainForm is stored after InitializeComponent; the layout code that reads it runs
            // later, in Load.
            this.mainForm = mainForm;
        }

        #region 控件布局

     
        /// <summary>
        /// 页面上字符串设定
        /// </summary>
        private void SetControlText()
        {     
            #region 乐购转中文
            // labInfo is the only text here set directly; every other caption comes from a
            // ReaderResourceObject key.
            this.labInfo.Text = "温馨提示:上传的声音文件格式只能为wav,时间不能太长：1-2秒";
            this.btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            this.btnSure.Text = ReaderResourceObject.GetResourceString("MakeSure");
            this.chkIsValid.Text = ReaderResourceObject.GetResourceString("IsValid");
            this.chkShowForm.Text = ReaderResourceObject.GetResourceString("AlertMode1");
            this.chkSounds.Text = ReaderResourceObject.GetResourceString("AlertMode3");
            this.labAlertType.Text = ReaderResourceObject.GetResourceString("AlertType");            
            this.labValidPeriod.Text = ReaderResourceObject.GetResourceString("ValidPeriod");
            this.labTo.Text = ReaderResourceObject.GetResourceString("To");
            this.labAlertOption.Text = ReaderResourceObject.GetResourceString("AlertOption");
            this.labThreshold.Text = ReaderResourceObject.GetResourceString("Threshold");           
            this.labAlertCondition.Text = ReaderResourceObject.GetResourceString("AlertCondition");
            this.labAt.Text = ReaderResourceObject.GetResourceString("At");
            this.labMaxRepeatCount.Text = ReaderResourceObject.GetResourceString("MaxRepeatCount");
            this.labPercent.Text = ReaderResourceObject.GetResourceString("Percent");
            this.labAlertConditionSet.Text = ReaderResourceObject.GetResourceString("AlertConditionSet");
            this.labAlertMode.Text = ReaderResourceObject.GetResourceString("AlertMode");
            #endregion

            this.Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;

            // The icon file is loaded from the Image folder of the current skin and passed through
            // ControlLayout.ResizeImage before being shown on the sound picker button.
            this.btnSounds.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/FileIcon.png"));
        }

        /// <summary>
        /// 页面上颜色设定
        /// </summary> 
        private void SetColor()
        {
            // All colours come from SysColors so the dialog follows the active skin; the four
            // combo boxes get identical settings through chained assignments.
            this.labInfo.ForeColor = SysColors.TipColor;
            this.BackColor = SysColors.ShowDialogTopColor;
            this.MouseEnterBoxBackColor = SysColors.ScrollBarColor;  

            this.labAlertConditionBottom.BackColor = SysColors.SplitContainerBackColor;
            this.labAlertModeBottom.BackColor = SysColors.SplitContainerBackColor;
            this.labFrequencyBottom.BackColor = SysColors.SplitContainerBackColor;
            this.TitleFontColor = SysColors.FormTopForColor;
            this.txtSounds.BackColor = SysColors.TextBoxBackColor;
            this.txtSounds.ForeColor = SysColors.ForeColor;
            this.txtSounds.BorderColor = SysColors.TextBoxBorderColor;
            this.txtThreshold.BorderColor = SysColors.TextBoxBorderColor;
            this.txtThreshold.ForeColor = SysColors.ForeColor;
            this.txtThreshold.BackColor = SysColors.TextBoxBackColor;            

            this.panAlert.BackColor = SysColors.ShowDialogContentColor;         
            this.panAlert.ForeColor = SysColors.ForeColor;
            cboAlertCondition.IsShowBorderColor = true;
            cboAlertItem.IsShowBorderColor = true;
            cboAlertType.IsShowBorderColor = true;
            cboLimitTime.IsShowBorderColor = true;
            cboAlertType.MouseOverBorderColor = this.cboLimitTime.MouseOverBorderColor = this.cboAlertItem.MouseOverBorderColor = this.cboAlertCondition.MouseOverBorderColor = SysColors.CboBorderColor;
            cboAlertType.BorderColor = cboLimitTime.BorderColor = cboAlertItem.BorderColor = cboAlertCondition.BorderColor = SysColors.CboBorderColor;
            cboAlertType.BackColor = cboLimitTime.BackColor = cboAlertItem.BackColor = cboAlertCondition.BackColor = SysColors.CboBaseColor;
            cboAlertType.BaseColor = this.cboLimitTime.BaseColor = this.cboAlertItem.BaseColor = this.cboAlertCondition.BaseColor = SysColors.CboBaseColor;
            cboAlertType.ForeColor = cboLimitTime.ForeColor = cboAlertItem.ForeColor = cboAlertCondition.ForeColor = SysColors.ForeColor;
            cboAlertType.ArrowColor = cboLimitTime.ArrowColor = cboAlertItem.ArrowColor = cboAlertCondition.ArrowColor = SysColors.CboArrowColor;
            this.btnSounds.BackColor = SysColors.ShowDialogContentColor;
            this.btnSure.BackColor = SysColors.SureButtonBackColor;
            this.btnSure.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            this.btnCancel.BackColor = SysColors.CancelButtonBackColor;
            this.btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            this.btnSounds.FlatAppearance.MouseOverBackColor = SysColors.ShowDialogContentColor;
            this.nudRepeatCount.BackColor = SysColors.CboBaseColor;
            this.nudRepeatCount.BaseColor = SysColors.CboBaseColor;
            this.nudRepeatCount.ForeColor = SysColors.ForeColor;
            this.nudRepeatCount.ArrowColor = SysColors.CboArrowColor;
            this.nudRepeatCount.BorderColor = SysColors.CboBorderColor;


            // Only the start picker gets a calendar fore colour, while both pickers get the month
            // background.
            this.dtStartTime.CalendarForeColor = SysColors.ForeColor;
            this.dtStartTime.CalendarMonthBackground = this.dtEndTime.CalendarMonthBackground = SysColors.CboBaseColor;
        }

        /// <summary>
        /// 页面初始化设定
        /// </summary>
        private void InitAlert()
        {
            try
            {
                string[] alertTypes;
                // An IdentityType of 1 gets the four-entry list and any other value gets five.
                // Positions, not texts, are stored and switched on later, so index 2 means
                // AlertType3 for one group and AlertType5 for the other.
                if (CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType.StrToInt() == 1)//交易员 
                {
                    alertTypes = new string[] 
                    { 
                        ReaderResourceObject.GetResourceString("AlertType1"),
                        ReaderResourceObject.GetResourceString("AlertType2"),
                        ReaderResourceObject.GetResourceString("AlertType3"),
                        ReaderResourceObject.GetResourceString("AlertType4")
                    };
                }
                else //普通用户
                {
                    alertTypes = new string[] 
                    { 
                        ReaderResourceObject.GetResourceString("AlertType1" ),
                        ReaderResourceObject.GetResourceString("AlertType2"),
                        ReaderResourceObject.GetResourceString("AlertType5"),
                        ReaderResourceObject.GetResourceString("AlertType6"),
                        ReaderResourceObject.GetResourceString("AlertType7")
                    };
                }

                for (int i = 0; i < alertTypes.Length; i++)
                {
                    this.cboAlertType.Items.Add(alertTypes[i]);
                }
                // Selecting index 0 raises cboAlertType_SelectedIndexChanged, which fills
                // cboAlertItem and cboAlertCondition and, through their own change handlers, may
                // prefill txtThreshold with a live price.
                this.cboAlertType.SelectedIndex = 0;

                string[] limitPeriods = new string[]
                { 
                    ReaderResourceObject.GetResourceString("LimitPeriod1"),
                    ReaderResourceObject.GetResourceString("LimitPeriod2"),
                    ReaderResourceObject.GetResourceString("LimitPeriod3"),
                    ReaderResourceObject.GetResourceString("LimitPeriod4"),
                    ReaderResourceObject.GetResourceString("LimitPeriod5"),
                    ReaderResourceObject.GetResourceString("LimitPeriod6"),
                    ReaderResourceObject.GetResourceString("LimitPeriod7"),
                    ReaderResourceObject.GetResourceString("LimitPeriod8")
                };
                for (int j = 0; j < limitPeriods.Length; j++)
                {
                    this.cboLimitTime.Items.Add(limitPeriods[j]);
                }
                // This fires cboLimitTime_SelectedIndexChanged, so maxMumDate starts at 10 even if
                // the user never touches the period box.
                this.cboLimitTime.SelectedIndex = 0;
                this.chkShowForm.Checked = true;

                // This runs last so stored values override every default set above, including a
                // threshold prefilled by the selection cascade.
                if (this.isUpdateMode)
                {
                    this.AlertUpData();
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the dialog still opens with whatever lists were
                // filled before the exception.
                ReactMemoryData.GetInstance().ReactLogger.Error("预警初始化出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Order matters: fonts are set before SetLocation because CalculateY reads control
        /// heights, which depend on the font. InitAlert runs after styling so the selection cascade
        /// acts on prepared controls. The sound path box and button start hidden, and
        /// chkSounds_CheckedChanged shows them.
        /// </summary>
        private void Alert_Load(object sender, EventArgs e)
        {
            this.SetControlText();
            this.SetColor();
            this.SetFont();
            this.SetLocation();
            this.InitAlert();
            this.txtSounds.Visible = false;
            this.btnSounds.Visible = false;
        }

        /// <summary>
        /// 设置控件样式
        /// </summary>
        /// <param name="control">控件</param>
        void SetControl(Control control)
        {
            // Overrides live in a two-level dictionary keyed first by form name and then by
            // control Name. A control without an entry keeps its designer location and size, so a
            // missing config leaves the designer layout in place.
            if (this.mainForm.ControlsRectangle.ContainsKey("AlertSet") && this.mainForm.ControlsRectangle["AlertSet"].ContainsKey(control.Name))
            {
                control.Location = new Point(this.mainForm.ControlsRectangle["AlertSet"][control.Name].X
                    , this.mainForm.ControlsRectangle["AlertSet"][control.Name].Y);
                control.Size = new Size(this.mainForm.ControlsRectangle["AlertSet"][control.Name].Width
                    , this.mainForm.ControlsRectangle["AlertSet"][control.Name].Height);
            }
        }

        private void SetLocation()
        {
            // The form size comes from the fixed base values 508 by 662 passed through
            // ControlLayout, not from the designer ClientSize.
            this.Height = ControlLayout.ResizelHeight(662);
            this.Width = ControlLayout.ResizeWidth(508);
            
            this.SetControl(this.panAlert);
            // Only the panel and its direct children are looked up in the layout table.
            foreach (Control control in this.panAlert.Controls)
            {
                this.SetControl(control);
            }

            // This moves chkIsValid up 2 pixels from wherever it is now. When no config entry
            // resets it first, each further SetLocation call, such as one from button2_Click,
            // shifts it another 2 pixels.
            this.chkIsValid.Location = new Point(this.chkIsValid.Location.X, this.chkIsValid.Location.Y - 2);
           
            // Each label or field keeps its X and gets a Y from FormStyleConfig.CalculateY, which
            // takes the anchor control of its row and the moved control's own height, so every row
            // lines up on one control.
            this.labAlertType.Location = new Point(this.labAlertType.Location.X
                    , FormStyleConfig.CalculateY(this.cboAlertType, this.labAlertType.Height));
            this.labValidPeriod.Location = new Point(this.labValidPeriod.Location.X
                    , FormStyleConfig.CalculateY(this.dtStartTime, this.labValidPeriod.Height));
            this.labTo.Location = new Point(this.labTo.Location.X
                    , FormStyleConfig.CalculateY(this.dtStartTime, this.labTo.Height));
            // dtEndTime is placed against dtStartTime rather than its own config entry, so the end
            // picker follows the start picker's row.
            this.dtEndTime.Location = new Point(this.dtEndTime.Location.X
                    , FormStyleConfig.CalculateY(this.dtStartTime, this.dtEndTime.Height));
            this.labAlertOption.Location = new Point(this.labAlertOption.Location.X
                    , FormStyleConfig.CalculateY(this.cboAlertItem, this.labAlertOption.Height));
            this.labAlertCondition.Location = new Point(this.labAlertCondition.Location.X
                    , FormStyleConfig.CalculateY(this.cboAlertCondition, this.labAlertCondition.Height));
            this.labThreshold.Location = new Point(this.labThreshold.Location.X
                    , FormStyleConfig.CalculateY(this.cboAlertCondition, this.labThreshold.Height));
            this.txtThreshold.Location = new Point(this.txtThreshold.Location.X
                    , FormStyleConfig.CalculateY(this.cboAlertCondition, this.txtThreshold.Height));
            this.labPercent.Location = new Point(this.labPercent.Location.X
                    , FormStyleConfig.CalculateY(this.cboAlertCondition, this.labPercent.Height));
            this.txtSounds.Location = new Point(this.txtSounds.Location.X
                    , FormStyleConfig.CalculateY(this.chkSounds, this.txtSounds.Height));
            this.btnSounds.Location = new Point(this.btnSounds.Location.X
                    , FormStyleConfig.CalculateY(this.chkSounds, this.btnSounds.Height));
            this.labAt.Location = new Point(this.labAt.Location.X
                    , FormStyleConfig.CalculateY(this.cboLimitTime, this.labAt.Height));
            this.labMaxRepeatCount.Location = new Point(this.labMaxRepeatCount.Location.X
                    , FormStyleConfig.CalculateY(this.cboLimitTime, this.labMaxRepeatCount.Height));
            this.nudRepeatCount.Location = new Point(this.nudRepeatCount.Location.X
                    , FormStyleConfig.CalculateY(this.cboLimitTime, this.nudRepeatCount.Height));
        }

        private void SetFont()
        {
            // Every ComboBoxEx in the panel gets the 14 font and every other child the 16 font.
            // The assignments after the loop override particular controls, so they must stay after
            // it.
            foreach (Control c in this.panAlert.Controls)
            {
                if (c is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    c.Font = ReactFont.FourTeenFont;
                }
                else
                {
                    c.Font = ReactFont.SixTeenFont;
                }
            }
            this.txtSounds.Font = ReactFont.FourTeenFont;
            this.labInfo.Font = ReactFont.FourTeenFont;
            this.btnSure.Font = ReactFont.FourTeenFont;
            this.btnCancel.Font = ReactFont.FourTeenFont;
            this.dtStartTime.Font = ReactFont.FourTeenFont;
            this.dtEndTime.Font = ReactFont.FourTeenFont;
            this.txtThreshold.Font = ReactFont.SixTeenFont;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 更新模式打开时填入各项
        /// </summary>        
        private void AlertUpData()
        {
            try
            {
                // Reads the row whose AlertID equals rowID, with the number quoted inside the
                // filter text. If no row matches, Rows[0] throws and the catch logs it, leaving
                // the defaults from InitAlert.
                createXml = new XmlFileHandle();
                createXml.CreateFile(this.alertFileName);

                DataTable dtInfo = createXml.GetDataByXml("AlertID= '" + rowID + "'", "");

                // The type is set first so its change handler can rebuild the item and condition
                // lists before the indexes below are applied to them.
                this.cboAlertType.SelectedIndex = ConvertType.StrToShort(dtInfo.Rows[0]["AlertType"].ToString());
                // AlertValidPeriod holds start--end with both halves eight characters long, for
                // example 09:00:00--18:00:00. Characters 0 to 7 give the start, 8 and 9 are the
                // dashes, and 10 to 17 give the end.
                this.dtStartTime.Value = Convert.ToDateTime(dtInfo.Rows[0]["AlertValidPeriod"].ToString().Substring(0, 8));
                this.dtEndTime.Value = Convert.ToDateTime(dtInfo.Rows[0]["AlertValidPeriod"].ToString().Substring(10, 8));

                int indexID = 0;

                Dictionary<string, CommodityCollectionVO> dicItem = CommodityCollectionHandle.GetCommodityCollection();
                // With no commodities the method stops here, so the condition, threshold, modes,
                // validity and repeat settings keep their defaults.
                if (dicItem == null || dicItem.Count == 0)
                {
                    return;
                }
                // The counter follows dictionary enumeration order, the same order in which
                // cboAlertType_SelectedIndexChanged added commodity items, so it matches the list
                // position. If no commodity ID matches, the selection stays as it was.
                foreach (var obj in dicItem)
                {
                    if (obj.Value.CommodityID == dtInfo.Rows[0]["AlertOption"].ToString())
                    {                       
                        this.cboAlertItem.SelectedIndex = indexID;
                        break;
                    }
                    indexID++;
                }

                this.cboAlertCondition.SelectedIndex = dtInfo.Rows[0]["AlertCondition"].ToString().StrToShort();
                // This is assigned after the condition index, whose change handler may write a
                // live price into txtThreshold, so the stored threshold replaces that price.
                this.txtThreshold.Text = dtInfo.Rows[0]["AlertThreshold"].ToString();
                // AlertMode is two characters: position 0 is the popup and position 1 the sound,
                // and 0 means on. For 01 the popup is checked and the sound keeps its current
                // state.
                if (dtInfo.Rows[0]["AlertMode"].ToString().Substring(0, 1) == "0")
                {
                    this.chkShowForm.Checked = true;
                }
                else
                {
                    this.chkShowForm.Checked = false;
                }
                // Only the on case is handled here. Checking chkSounds runs
                // chkSounds_CheckedChanged, which enables the path box before the stored path is
                // written into it.
                if (dtInfo.Rows[0]["AlertMode"].ToString().Substring(1, 1) == "0")
                {
                    this.chkSounds.Checked = true;
                    this.txtSounds.Text = dtInfo.Rows[0]["SYDZ"].ToString();
                }
                if (dtInfo.Rows[0]["IsValid"].ToString() == "Y")
                {
                    this.chkIsValid.Checked = true;
                }
                else
                {
                    this.chkIsValid.Checked = false;
                }
                // Restoring the period index also restores maxMumDate through
                // cboLimitTime_SelectedIndexChanged, so InspectDate checks against the saved
                // period.
                this.cboLimitTime.SelectedIndex = dtInfo.Rows[0]["LimitPeriod"].ToString().StrToShort();
                // The stored count is parsed as a short and cast to decimal for the numeric
                // control.
                this.nudRepeatCount.Value = (decimal)(dtInfo.Rows[0]["RepeatCount"].ToString().StrToShort());
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新模式打开时填入各项出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 判断预警信息各项输入是否合理，检查输入区域数据校验方法
        /// </summary>
        /// <returns></returns>
        private bool AlertDataCheckOut()
        {
            // Checks run in a fixed order, and the first failure shows one message box and returns
            // false. The pickers show HH:mm:ss text, which Convert.ToDateTime reads as that time
            // on the current date, so this compares times of day: a start of 18:00:00 with an end
            // of 09:00:00 fails.
            if (Convert.ToDateTime(this.dtStartTime.Text.Trim()) > Convert.ToDateTime(this.dtEndTime.Text.Trim()))
            {
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            } 
            // Equal start and end texts are rejected with their own message, so the period must
            // strictly increase.
            if (this.dtStartTime.Text.Trim() == this.dtEndTime.Text.Trim())
            {
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError2"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }  
            
            if (this.txtThreshold.Text.Trim() == "")
            {
               
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }
            else
            {
                // A lone minus or dot gets through the key filter but is not a number, so it is
                // refused here.
                if (this.txtThreshold.Text.Trim() == "-" || this.txtThreshold.Text.Trim() == ".")
                {                   
                    MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError2"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                    MessageBox.ShowDialog();
                    MessageBox.Dispose();
                    return false;
                }
                // Negative thresholds are allowed only for some types, chosen by index because the
                // type list differs by identity: indexes 2 and 3 when IdentityType is 1, and 3 and
                // 4 otherwise. Every other type needs zero or more, so -5 with index 0 is
                // rejected.
                if (CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType.StrToInt() == 1)
                {
                    //交易员
                    if (this.cboAlertType.SelectedIndex != 2
                        && this.cboAlertType.SelectedIndex != 3
                        && this.txtThreshold.Text.Trim().StrToDecimal() < 0)
                    {
                        
                        MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError3"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                        MessageBox.ShowDialog();
                        MessageBox.Dispose();
                        return false;
                    }
                }
                else
                {
                    //非交易员，行情商
                    if (this.cboAlertType.SelectedIndex != 4
                        && this.cboAlertType.SelectedIndex != 3
                        && this.txtThreshold.Text.Trim().StrToDecimal() < 0)
                    {
                        MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError3"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                        MessageBox.ShowDialog();
                        MessageBox.Dispose();
                        return false;
                    }
                }
            }   

            #region 预警方式校验
            // At least one alert mode has to be on.
            if (this.chkShowForm.Checked == false && this.chkSounds.Checked == false)
            {
                
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("AlertModeError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }            
            // Sound mode needs a chosen file; the path box is filled only through btnSounds_Click
            // or from a stored row.
            if (this.chkSounds.Checked && this.txtSounds.Text.Trim() == "")
            {
                
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("SoundError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }           
            // Any non-empty path must still exist on disk when the alert is saved.
            if (this.txtSounds.Text.Trim() != "" && !File.Exists(this.txtSounds.Text.Trim()))
            {                
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("SoundError2"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }
            #endregion   

            if (this.nudRepeatCount.Value > this.nudRepeatCount.Maximum)
            {                
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("RepeatCountError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }
            try
            {

                DateTime.Parse(this.dtStartTime.Text.ToString());
            }
            catch
            {                
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError3"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }
            try
            {
                DateTime.Parse(this.dtEndTime.Text.ToString());
            }
            catch
            {               
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError4"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                MessageBox.Dispose();
                return false;
            }
            // The repeat-count range check against maxMumDate runs last, and its result decides
            // the return value.
            return this.InspectDate();
        }
       
        /// <summary>
        /// 预警信息写入并修改XML文件及刷新右键菜单
        /// </summary>
        private void AlertDataWrite()
        {
            try
            {
                //判断预警信息各项输入是否合理
                if (!this.AlertDataCheckOut())
                {
                    return;
                }

                string alertMode =string.Empty;
                string isValid =string.Empty;
                string alertValidPeriod1 = this.dtStartTime.Text.Trim();//开始时间
                string alertValidPeriod2 = this.dtEndTime.Text.Trim();//结束时间

                #region 预警方式写入转换

                //写入预警方式，两字节，第一个字节表示预警方式1，弹出窗体，第二字节表示预警方式3，播放声音
                //方式1，0表示选中，1表示未选中，方式3，0表示选中，1表示未选中
                //比如，Alert[16,0]字段内容是10，表示预警方式按照预警方式3预警。
                string[] names = new string[] { "AlertType", "AlertOption", "AlertCondition", "AlertThreshold", "AlertMode", "SYDZ", "TriggedTime", "AlertValidPeriod", "IsValid", "LimitPeriod", "RepeatCount" };
                // Builds the two-character AlertMode, so popup on with sound off gives 01.
                if (this.chkShowForm.Checked == true)
                {
                    alertMode = "0";
                }
                else
                {
                    alertMode = "1";
                }
                if (this.chkSounds.Checked == true)
                {
                    alertMode = alertMode + "0";
                }
                else
                {
                    alertMode = alertMode + "1";
                }
                #endregion

                #region 预警有效开始时间补充
                // Pads a seven-character time such as 9:00:00 to 09:00:00, so each half of
                // AlertValidPeriod has the eight characters that the fixed Substring offsets in
                // AlertUpData expect.
                if (alertValidPeriod1.Length == 7)
                {
                    alertValidPeriod1 = "0" + alertValidPeriod1;
                }
                if (alertValidPeriod2.Length == 7)
                {
                    alertValidPeriod2 = "0" + alertValidPeriod2;
                }
                #endregion

                #region Y表示有效，N表示无效
                if (this.chkIsValid.Checked == true)
                {
                    isValid = "Y";
                }
                else
                {
                    isValid = "N";
                }
                #endregion

                // The selected item's Key becomes AlertOption: a commodity ID for type index 0, or
                // the fixed keys 0 to 3 that cboAlertType_SelectedIndexChanged gives the other
                // types.
                CBListItemVO cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                // Values match names one to one by position, so the two arrays must change
                // together. The threshold is converted by StrToDecimal and back to text,
                // TriggedTime is written empty, and type, condition and period are stored as list
                // positions, which AlertUpData later assigns back as SelectedIndex.
                string[] values = new string[] {
                                                this.cboAlertType.SelectedIndex.ToString()
                                                , cb.Key.ToString()
                                                , this.cboAlertCondition.SelectedIndex.ToString()
                                                , this.txtThreshold.Text.Trim().StrToDecimal().ToString()
                                                , alertMode
                                                , this.txtSounds.Text.Trim()
                                                , ""
                                                , alertValidPeriod1 + "--" + alertValidPeriod2 //时段以字符串整体赋值
                                                , isValid
                                                , this.cboLimitTime.SelectedIndex.ToString()
                                                , this.nudRepeatCount.Value.ToString()};

                // A fresh handle is created and pointed at the user's file before each write,
                // replacing the shared static one.
                createXml = new XmlFileHandle();
                createXml.CreateFile(this.alertFileName);
                //新增模式
                if (!isUpdateMode)
                {
                    // WriteXmlData reports success as the string true. Any other result keeps the
                    // dialog open with a failure message so the user can try again.
                    if (createXml.WriteXmlData(names, values).Equals("true"))
                    {

                        this.Close();
                    }
                    else
                    {                       
                        MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("NewAlertInfoFailure"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                        MessageBox.ShowDialog();
                        MessageBox.Dispose();
                    }
                }
                else//更新模式
                {
                    // Overwrites the row whose AlertID equals rowID, and the form closes only when
                    // UpdateXmlData returns true.
                    bool flag1 = createXml.UpdateXmlData(names, values, "AlertID", this.rowID.ToString());
                    if (flag1)
                    {
                       
                        this.Close();
                    }
                    else
                    {                     
                        MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("UpdateAlertInfoFailure"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                        MessageBox.ShowDialog();
                        MessageBox.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised during validation, is logged and the dialog
                // stays open.
                ReactMemoryData.GetInstance().ReactLogger.Error("向xml文件中写入数据出错，错误原因：" + ex.Message);
            }
        }

        #endregion
        
        /// <summary>
        /// Rebuilds the item and condition lists for the chosen type, then selects the first entry
        /// of each, which raises the item and condition change handlers. Both lists are cleared
        /// first, so any earlier item or condition choice is lost whenever the type changes.
        /// </summary>
        private void cboAlertType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.cboAlertItem.Items.Clear();
                this.cboAlertCondition.Items.Clear();
                string[] itmes = new string[] { };
                CBListItemVO cb;
                Dictionary<string, CommodityCollectionVO> dicItem;
                switch (this.cboAlertType.SelectedIndex)
                {
                    // Type 0 lists every commodity, each item built from the commodity ID and
                    // name, and offers six conditions. If the collection is empty the handler
                    // returns with both lists empty and nothing selected.
                    case 0:
                        {
                            string itemID = string.Empty;
                            string dirtyFlag = string.Empty;
                            dicItem = CommodityCollectionHandle.GetCommodityCollection();
                            if (dicItem == null || dicItem.Count == 0)
                            {
                                return;
                            }
                            foreach (var obj in dicItem)
                            {
                                itemID = obj.Value.CommodityName; 
                                cb = new CBListItemVO(obj.Value.CommodityID, itemID);
                                this.cboAlertItem.Items.Add(cb);
                            }
                            itmes = new string[] { 
                            ReaderResourceObject.GetResourceString("AlertCondition1"),
                            ReaderResourceObject.GetResourceString("AlertCondition2"),
                            ReaderResourceObject.GetResourceString("AlertCondition3"),
                            ReaderResourceObject.GetResourceString("AlertCondition4"),
                            ReaderResourceObject.GetResourceString("AlertCondition5"),
                            ReaderResourceObject.GetResourceString("AlertCondition6")
                        };
                            this.labPercent.Visible = false;
                        }
                        break;
                    // Types 1 to 4 each offer one fixed item and the same three conditions; only
                    // type 1 shows the percent label after the threshold.
                    case 1:
                        {
                            itmes = new string[] { ReaderResourceObject.GetResourceString("AlertCondition7"), ReaderResourceObject.GetResourceString("AlertCondition8"), ReaderResourceObject.GetResourceString("AlertCondition9") };
                            cb = new CBListItemVO("0", ReaderResourceObject.GetResourceString("AlertOption1"));
                            this.cboAlertItem.Items.Add(cb);
                            this.labPercent.Visible = true;
                        }
                        break;
                    case 2:
                        {
                            itmes = new string[] { 
                                ReaderResourceObject.GetResourceString("AlertCondition7"),
                                ReaderResourceObject.GetResourceString("AlertCondition8"), 
                                ReaderResourceObject.GetResourceString("AlertCondition9")
                            };
                            // Keys 1, 2 and 3 are stored for types 2, 3 and 4 whatever the
                            // identity; only the item text depends on whether IdentityType is 1.
                            if (CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType.StrToInt() == 1)//交易员
                            {
                                cb = new CBListItemVO("1", ReaderResourceObject.GetResourceString("AlertType3"));
                            }
                            else//非交易员，行情商
                            {
                                cb = new CBListItemVO("1", ReaderResourceObject.GetResourceString("AlertOption4"));
                            }

                            this.cboAlertItem.Items.Add(cb);
                            this.labPercent.Visible = false;
                        }
                        break;
                    case 3:
                        {
                            itmes = new string[] { 
                                ReaderResourceObject.GetResourceString("AlertCondition7"),
                                ReaderResourceObject.GetResourceString("AlertCondition8"), 
                                ReaderResourceObject.GetResourceString("AlertCondition9")
                            };
                            if (CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType.StrToInt() == 1)//交易员
                            {
                                cb = new CBListItemVO("2", ReaderResourceObject.GetResourceString("AlertOption3"));
                            }
                            else//非交易员，行情商
                            {
                                cb = new CBListItemVO("2", ReaderResourceObject.GetResourceString("AlertOption2"));
                            }

                            this.cboAlertItem.Items.Add(cb);
                            this.labPercent.Visible = false;
                        }
                        break;
                    // Index 4 exists only in the five-entry list that InitAlert builds for
                    // identities other than 1.
                    case 4:
                        {
                            itmes = new string[] { 
                                 ReaderResourceObject.GetResourceString("AlertCondition7"),
                                 ReaderResourceObject.GetResourceString("AlertCondition8"), 
                                 ReaderResourceObject.GetResourceString("AlertCondition9")
                            };
                            cb = new CBListItemVO("3", ReaderResourceObject.GetResourceString("AlertOption6"));
                            this.cboAlertItem.Items.Add(cb);
                            this.labPercent.Visible = false;
                        }
                        break;
                }
                for (int i = 0; i < itmes.Length; i++)
                {
                    this.cboAlertCondition.Items.Add(itmes[i]);
                }
                this.cboAlertItem.SelectedIndex = 0;
                this.cboAlertCondition.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("预警类型SelectIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Saving closes the dialog only when validation and the XML write both succeed.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            this.AlertDataWrite();
        }

        /// <summary>
        /// Starts by rejecting everything but digits, then allows backspace, a leading minus and a
        /// single dot again. For example, typing '-' at position 0 of 12 gives -12. A second '-' is
        /// blocked unless the selected text holds the existing one, since the typed minus then
        /// replaces it.
        /// </summary>
        private void txtThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');

                // 允许输入回退键
                if (e.KeyChar == 0x8)
                {
                    e.Handled = false;
                    return;
                }

                //如果输入的是“-”，只能是第一个字符，而且一次只能输入一个“-”
                if (e.KeyChar == '-')
                {
                    if (((TextBox)sender).SelectionStart == 0)
                    {
                        if (((TextBox)sender).Text.IndexOf('-') < 0 || ((TextBox)sender).SelectedText.IndexOf("-") >= 0)//输入的“-”为第一个输入且只有一个
                        {

                            // 不阻止输入"-"号
                            e.Handled = false;
                            return;
                        }
                    }
                    //阻止输入“-”
                    e.Handled = true;
                    return;
                }

                //小数点输入
                if (e.KeyChar == '.')
                {
                    // A dot is refused while the text is empty, so the value cannot start with
                    // one.
                    if (this.txtThreshold.Text.Trim() == "")
                    {
                        e.Handled = true;
                        return;
                    }
                    string str = this.txtThreshold.Text.Trim();
                    // Looks for punctuation other than '-', which char.IsPunctuation also matches,
                    // so an existing dot blocks another: 1.5 plus '.' is refused, while -12 plus
                    // '.' is allowed. The caret position is not checked for the dot.
                    for (int i = 0; i < str.Length; i++)
                    {
                        char temp = str[i];
                        if (temp != '-')
                        {
                            if (char.IsPunctuation(temp))
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    e.Handled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unchecking clears the path, so validation then sees no sound file and AlertDataWrite
        /// stores an empty SYDZ.
        /// </summary>
        private void chkSounds_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSounds.Checked)
            {
                this.txtSounds.Enabled = true;
                this.btnSounds.Enabled = true;
                this.txtSounds.Visible = true;
                this.btnSounds.Visible = true;
            }
            else
            {
                this.txtSounds.Enabled = false;
                this.btnSounds.Enabled = false;
                this.txtSounds.Text = "";
                this.txtSounds.Visible = false;
                this.btnSounds.Visible = false;
            }
        }

        /// <summary>
        /// When the type index is 0, prefills txtThreshold with the buy price of the chosen
        /// commodity; for other types it clears the text. The identity chooses between the ordinary
        /// quote collection and the member quote collection, and an identity matching neither enum
        /// value leaves the text unchanged.
        /// </summary>
        private void cboAlertItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EIdentity identity = (EIdentity)CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType.StrToInt();
                if (identity == EIdentity.NoMemberIdentity)//非交易员
                {
                    Dictionary<string, CommDataCollectionVO> dicComm = CommDataCollectionHandle.GetCommDataCollection();
                    if (dicComm == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataCollectionVO> comm = null;
                    // The collection is copied into a new dictionary while HQCommDataLock is held,
                    // and the lookups then run on that copy.
                    lock (HQCommDataLock)
                    {
                        comm = new Dictionary<string, CommDataCollectionVO>(dicComm);
                    }
                    // A commodity missing from the quotes leaves the threshold as it was.
                    if (this.cboAlertType.SelectedIndex == 0)//商品
                    {
                        CBListItemVO cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                        if (comm.ContainsKey(cb.Key.ToString()))
                        {
                            this.txtThreshold.Text = comm[cb.Key.ToString()].BuyPrice.ToString();
                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }
                }
                else if (identity == EIdentity.MemberIdentity)//交易员
                {
                    //存储会员商品行情
                    Dictionary<string, CommDataMemberCollectionVO> dicMemberComm = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (dicMemberComm == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataMemberCollectionVO> memberComm = null;
                    lock (HQCommDataLock)
                    {
                        memberComm = new Dictionary<string, CommDataMemberCollectionVO>(dicMemberComm);
                    }
                    if (this.cboAlertType.SelectedIndex == 0)//商品
                    {
                        CBListItemVO cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                        if (memberComm.ContainsKey(cb.Key.ToString()))
                        {
                            this.txtThreshold.Text = memberComm[cb.Key.ToString()].BuyPrice.ToString();
                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("预警项SelectIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Works like the item handler, but conditions below index 3 take the buy price and the
        /// others take the sell price, so condition 4 on a quoted commodity writes its SellPrice.
        /// </summary>
        private void cboAlertCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CBListItemVO cb;
                EIdentity identity = (EIdentity)CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType.StrToInt();
                if (identity == EIdentity.NoMemberIdentity)//非交易员
                {
                    Dictionary<string, CommDataCollectionVO> dicComm = CommDataCollectionHandle.GetCommDataCollection();
                    if (dicComm == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataCollectionVO> comm = null;
                    // Only the reference is taken under the lock here, so the lookups below read
                    // the shared dictionary itself.
                    lock (HQCommDataLock)
                    {
                        comm = dicComm;
                    }
                    if (this.cboAlertType.SelectedIndex == 0)//商品
                    {
                        if (this.cboAlertCondition.SelectedIndex < 3)
                        {
                            cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (comm.ContainsKey(cb.Key.ToString()))
                            {
                                this.txtThreshold.Text = comm[cb.Key.ToString()].BuyPrice.ToString();
                            }
                        }
                        else
                        {
                            cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (comm.ContainsKey(cb.Key.ToString()))
                            {
                                this.txtThreshold.Text = comm[cb.Key.ToString()].SellPrice.ToString();
                            }
                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }
                }
                else if (identity == EIdentity.MemberIdentity)
                {
                    //存储会员商品行情
                    Dictionary<string, CommDataMemberCollectionVO> dicMemberComm = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (dicMemberComm == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataMemberCollectionVO> memberComm = null;
                    lock (HQCommDataLock)
                    {
                        memberComm = dicMemberComm;
                    }
                    if (this.cboAlertType.SelectedIndex == 0)//商品
                    {
                        if (this.cboAlertCondition.SelectedIndex < 3)
                        {
                            cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (memberComm.ContainsKey(cb.Key.ToString()))
                            {
                                this.txtThreshold.Text = memberComm[cb.Key.ToString()].BuyPrice.ToString();
                            }
                        }
                        else
                        {
                            cb = (CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (memberComm.ContainsKey(cb.Key.ToString()))
                            {
                                this.txtThreshold.Text = memberComm[cb.Key.ToString()].SellPrice.ToString();
                            }
                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }
                    
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("预警条件SelectIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape closes the dialog without saving
        /// whichever control has focus.
        /// </summary>
        private void Alert_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Maps each period position to the largest allowed repeat count; any other index leaves
        /// maxMumDate at its previous value.
        /// </summary>
        private void cboLimitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cboLimitTime.SelectedIndex)
            {
                case 0:
                    this.maxMumDate = 10;
                    break;
                case 1:
                    this.maxMumDate = 30;
                    break;
                case 2:
                    this.maxMumDate = 60;
                    break;
                case 3:
                    this.maxMumDate = 180;
                    break;
                case 4:
                    this.maxMumDate = 300;
                    break;
                case 5:
                    this.maxMumDate = 900;
                    break;
                case 6:
                    this.maxMumDate = 1800;
                    break;
                case 7:
                    this.maxMumDate = 3600;
                    break;

                default: break;
            }
        }        

        /// <summary>
        /// 检查 输入数值范围的正确性
        /// </summary>
        /// <returns></returns>
        private bool InspectDate()
        {
            // Checks the repeat count: its text is converted with StrToInt, and the result must
            // lie between nudRepeatCount.Minimum and maxMumDate. With the period at index 2 (60),
            // a count of 75 fails and the message ends with 最大数值为60, while 60 passes.
            bool flag;
            int date = 0;
            try
            {
                if (this.nudRepeatCount.Value.ToString().Length != 0)
                {
                    date = this.nudRepeatCount.Value.ToString().StrToInt();
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception)
            {
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ValueError1"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Stop, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                this.nudRepeatCount.Text = "";
                flag = false;
            }
            // This also runs after a failed conversion, in which case date is still 0, falls below
            // the minimum of 1, and a second message follows.
            if (date > this.maxMumDate || (decimal)date < this.nudRepeatCount.Minimum)
            {
                MyMessageBox MessageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ValueError2") + "最大数值为" + this.maxMumDate , ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Stop, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                MessageBox.ShowDialog();
                flag = false;
            }
            return flag;
        }      

        /// <summary>
        /// 检查文件的正确性
        /// </summary>
        /// <param name="filePath"></param>
        private bool CheckFile(string filePath)
        {
            try
            {
                // Accepts the file only when its first two bytes, each written as a decimal number
                // and joined together, equal the fixed string compared below. A file that cannot
                // be opened or is shorter than two bytes throws, shows a read-error message and
                // returns false.
                System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                string filecode = br.ReadByte().ToString() + br.ReadByte().ToString();

                br.Close();
                fs.Close();

                if (filecode == "8273")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("文件读取出错，请检查文件是否符合要求");
                // After the message the file is treated as not acceptable.
                return false;
            }
        }


        private void btnSounds_Click(object sender, EventArgs e)
        {
            // The dialog's filter lists only .wav files, and a path is stored only if CheckFile
            // accepts it. When CheckFile failed by exception, the user sees its read-error box and
            // then the format-error box here.
            if (this.OFDYJSY.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (CheckFile(this.OFDYJSY.FileName))
                {
                    this.txtSounds.Text = this.OFDYJSY.FileName;
                }
                else
                {
                    MessageBox.Show("文件格式错误，请检查文件是否符合要求");
                }
            }
        }

        /// <summary>
        /// Closes without validating or writing anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With the 500 ms interval, each tick reloads the layout file and applies it again, so
        /// edits to ReactTrade.xml appear while the dialog is open.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        /// <summary>
        /// Switches that periodic reload on or off; button1 and button2 are both created hidden in
        /// InitializeComponent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = !this.timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Replaces the ControlsRectangle shared on mainForm, so every form that reads it
            // afterwards sees the reloaded layout, and then runs SetLocation again for this
            // dialog.
            this.mainForm.ControlsRectangle = ControlsConfig.GetControlInfo("ReactModule/Config/ReactTrade.xml");
            this.SetLocation();
        }

        /// <summary>
        /// Blocks the dot so only whole numbers are typed, matching the StrToInt conversion in
        /// InspectDate.
        /// </summary>
        private void nudRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A hand cursor over the sound button; leaving it, or any mouse move on the form, sets the
        /// cursor back to Arrow.
        /// </summary>
        private void btnSounds_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void btnSounds_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void AlertSet_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }  

        /// <summary>
        /// Disposing the designer container also disposes timer1, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All controls sit in panAlert, which is docked to the bottom. The combo boxes use
        /// DropDownList so only listed entries can be picked, the time pickers are HH:mm:ss spin
        /// editors, and the sound controls start disabled. The load, key, selection and button
        /// handlers are all attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OFDYJSY = new System.Windows.Forms.OpenFileDialog();
            this.panAlert = new System.Windows.Forms.Panel();
            this.labFrequencyBottom = new System.Windows.Forms.Label();
            this.labFrequency = new System.Windows.Forms.Label();
            this.labAlertModeBottom = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.labAlertConditionBottom = new System.Windows.Forms.Label();
            this.txtSounds = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.btnSounds = new OwnDrawControl.Zenvovel.Control.MyButton.MyButtonEx();
            this.labAlertMode = new System.Windows.Forms.Label();
            this.chkSounds = new System.Windows.Forms.CheckBox();
            this.labPercent = new System.Windows.Forms.Label();
            this.labAlertConditionSet = new System.Windows.Forms.Label();
            this.chkShowForm = new System.Windows.Forms.CheckBox();
            this.txtThreshold = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.labThreshold = new System.Windows.Forms.Label();
            this.cboAlertCondition = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.button1 = new System.Windows.Forms.Button();
            this.labAlertCondition = new System.Windows.Forms.Label();
            this.nudRepeatCount = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.chkIsValid = new System.Windows.Forms.CheckBox();
            this.cboAlertItem = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.labAlertOption = new System.Windows.Forms.Label();
            this.btnSure = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.labMaxRepeatCount = new System.Windows.Forms.Label();
            this.cboLimitTime = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labAt = new System.Windows.Forms.Label();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.labTo = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.labValidPeriod = new System.Windows.Forms.Label();
            this.cboAlertType = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labAlertType = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatCount)).BeginInit();
            this.SuspendLayout();
            // 
            // OFDYJSY
            // 
            this.OFDYJSY.FileName = "openFileDialogYJSY";
            this.OFDYJSY.Filter = "波形文件(*.wav)|*.wav";
            // 
            // panAlert
            // 
            this.panAlert.Controls.Add(this.labFrequencyBottom);
            this.panAlert.Controls.Add(this.labFrequency);
            this.panAlert.Controls.Add(this.labAlertModeBottom);
            this.panAlert.Controls.Add(this.labInfo);
            this.panAlert.Controls.Add(this.labAlertConditionBottom);
            this.panAlert.Controls.Add(this.txtSounds);
            this.panAlert.Controls.Add(this.btnSounds);
            this.panAlert.Controls.Add(this.labAlertMode);
            this.panAlert.Controls.Add(this.chkSounds);
            this.panAlert.Controls.Add(this.labPercent);
            this.panAlert.Controls.Add(this.labAlertConditionSet);
            this.panAlert.Controls.Add(this.chkShowForm);
            this.panAlert.Controls.Add(this.txtThreshold);
            this.panAlert.Controls.Add(this.button2);
            this.panAlert.Controls.Add(this.labThreshold);
            this.panAlert.Controls.Add(this.cboAlertCondition);
            this.panAlert.Controls.Add(this.button1);
            this.panAlert.Controls.Add(this.labAlertCondition);
            this.panAlert.Controls.Add(this.nudRepeatCount);
            this.panAlert.Controls.Add(this.chkIsValid);
            this.panAlert.Controls.Add(this.cboAlertItem);
            this.panAlert.Controls.Add(this.btnCancel);
            this.panAlert.Controls.Add(this.labAlertOption);
            this.panAlert.Controls.Add(this.btnSure);
            this.panAlert.Controls.Add(this.labMaxRepeatCount);
            this.panAlert.Controls.Add(this.cboLimitTime);
            this.panAlert.Controls.Add(this.labAt);
            this.panAlert.Controls.Add(this.dtEndTime);
            this.panAlert.Controls.Add(this.labTo);
            this.panAlert.Controls.Add(this.dtStartTime);
            this.panAlert.Controls.Add(this.labValidPeriod);
            this.panAlert.Controls.Add(this.cboAlertType);
            this.panAlert.Controls.Add(this.labAlertType);
            this.panAlert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panAlert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panAlert.Location = new System.Drawing.Point(1, 29);
            this.panAlert.Name = "panAlert";
            this.panAlert.Size = new System.Drawing.Size(505, 420);
            this.panAlert.TabIndex = 9;
            // 
            // labFrequencyBottom
            // 
            this.labFrequencyBottom.Location = new System.Drawing.Point(287, 256);
            this.labFrequencyBottom.Name = "labFrequencyBottom";
            this.labFrequencyBottom.Size = new System.Drawing.Size(4, 5);
            this.labFrequencyBottom.TabIndex = 52;
            this.labFrequencyBottom.Text = "label1";
            // 
            // labFrequency
            // 
            this.labFrequency.AutoSize = true;
            this.labFrequency.Location = new System.Drawing.Point(16, 247);
            this.labFrequency.Name = "labFrequency";
            this.labFrequency.Size = new System.Drawing.Size(53, 12);
            this.labFrequency.TabIndex = 51;
            this.labFrequency.Text = "预警频率";
            // 
            // labAlertModeBottom
            // 
            this.labAlertModeBottom.Location = new System.Drawing.Point(370, 163);
            this.labAlertModeBottom.Name = "labAlertModeBottom";
            this.labAlertModeBottom.Size = new System.Drawing.Size(100, 23);
            this.labAlertModeBottom.TabIndex = 50;
            this.labAlertModeBottom.Text = "label1";
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Location = new System.Drawing.Point(260, 171);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(0, 12);
            this.labInfo.TabIndex = 49;
            // 
            // labAlertConditionBottom
            // 
            this.labAlertConditionBottom.Location = new System.Drawing.Point(280, 156);
            this.labAlertConditionBottom.Name = "labAlertConditionBottom";
            this.labAlertConditionBottom.Size = new System.Drawing.Size(100, 1);
            this.labAlertConditionBottom.TabIndex = 48;
            this.labAlertConditionBottom.Text = "label1";
            // 
            // txtSounds
            // 
            this.txtSounds.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtSounds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSounds.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtSounds.Enabled = false;
            this.txtSounds.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSounds.Location = new System.Drawing.Point(117, 214);
            this.txtSounds.Name = "txtSounds";
            this.txtSounds.Size = new System.Drawing.Size(266, 29);
            this.txtSounds.TabIndex = 3;
            // 
            // btnSounds
            // 
            this.btnSounds.Enabled = false;
            this.btnSounds.FlatAppearance.BorderSize = 0;
            this.btnSounds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSounds.ForeColor = System.Drawing.SystemColors.Control;
            this.btnSounds.Location = new System.Drawing.Point(393, 214);
            this.btnSounds.Name = "btnSounds";
            this.btnSounds.Size = new System.Drawing.Size(39, 23);
            this.btnSounds.TabIndex = 2;
            this.btnSounds.UseVisualStyleBackColor = false;
            this.btnSounds.Click += new System.EventHandler(this.btnSounds_Click);
            this.btnSounds.MouseEnter += new System.EventHandler(this.btnSounds_MouseEnter);
            this.btnSounds.MouseLeave += new System.EventHandler(this.btnSounds_MouseLeave);
            // 
            // labAlertMode
            // 
            this.labAlertMode.AutoSize = true;
            this.labAlertMode.Location = new System.Drawing.Point(12, 136);
            this.labAlertMode.Name = "labAlertMode";
            this.labAlertMode.Size = new System.Drawing.Size(65, 12);
            this.labAlertMode.TabIndex = 15;
            this.labAlertMode.Text = "预警方式：";
            // 
            // chkSounds
            // 
            this.chkSounds.AutoSize = true;
            this.chkSounds.Location = new System.Drawing.Point(31, 212);
            this.chkSounds.Name = "chkSounds";
            this.chkSounds.Size = new System.Drawing.Size(72, 16);
            this.chkSounds.TabIndex = 1;
            this.chkSounds.Text = "发出声音";
            this.chkSounds.UseVisualStyleBackColor = true;
            this.chkSounds.CheckedChanged += new System.EventHandler(this.chkSounds_CheckedChanged);
            // 
            // labPercent
            // 
            this.labPercent.AutoSize = true;
            this.labPercent.Location = new System.Drawing.Point(430, 109);
            this.labPercent.Name = "labPercent";
            this.labPercent.Size = new System.Drawing.Size(11, 12);
            this.labPercent.TabIndex = 13;
            this.labPercent.Text = "%";
            // 
            // labAlertConditionSet
            // 
            this.labAlertConditionSet.AutoSize = true;
            this.labAlertConditionSet.Location = new System.Drawing.Point(12, 53);
            this.labAlertConditionSet.Name = "labAlertConditionSet";
            this.labAlertConditionSet.Size = new System.Drawing.Size(89, 12);
            this.labAlertConditionSet.TabIndex = 14;
            this.labAlertConditionSet.Text = "预警条件设置：";
            // 
            // chkShowForm
            // 
            this.chkShowForm.AutoSize = true;
            this.chkShowForm.Location = new System.Drawing.Point(25, 170);
            this.chkShowForm.Name = "chkShowForm";
            this.chkShowForm.Size = new System.Drawing.Size(72, 16);
            this.chkShowForm.TabIndex = 0;
            this.chkShowForm.Text = "弹出窗口";
            this.chkShowForm.UseVisualStyleBackColor = true;
            // 
            // txtThreshold
            // 
            this.txtThreshold.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtThreshold.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtThreshold.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtThreshold.Location = new System.Drawing.Point(271, 106);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(141, 29);
            this.txtThreshold.TabIndex = 12;
            this.txtThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThreshold_KeyPress);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(432, 326);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 47;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labThreshold
            // 
            this.labThreshold.AutoSize = true;
            this.labThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labThreshold.Location = new System.Drawing.Point(230, 106);
            this.labThreshold.Name = "labThreshold";
            this.labThreshold.Size = new System.Drawing.Size(35, 17);
            this.labThreshold.TabIndex = 8;
            this.labThreshold.Text = "阈值:";
            // 
            // cboAlertCondition
            // 
            this.cboAlertCondition.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboAlertCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAlertCondition.FormattingEnabled = true;
            this.cboAlertCondition.IntegralHeight = false;
            this.cboAlertCondition.IsDefineItemForeColor = false;
            this.cboAlertCondition.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboAlertCondition.ItemForeColor = System.Drawing.Color.White;
            this.cboAlertCondition.Location = new System.Drawing.Point(103, 107);
            this.cboAlertCondition.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboAlertCondition.Name = "cboAlertCondition";
            this.cboAlertCondition.PaddingLeft = 3;
            this.cboAlertCondition.PadValue = 0;
            this.cboAlertCondition.Size = new System.Drawing.Size(121, 20);
            this.cboAlertCondition.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.cboAlertCondition.TabIndex = 4;
            this.cboAlertCondition.TextPadValue = 3;
            this.cboAlertCondition.SelectedIndexChanged += new System.EventHandler(this.cboAlertCondition_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(185, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 46;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labAlertCondition
            // 
            this.labAlertCondition.AutoSize = true;
            this.labAlertCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAlertCondition.Location = new System.Drawing.Point(38, 107);
            this.labAlertCondition.Name = "labAlertCondition";
            this.labAlertCondition.Size = new System.Drawing.Size(59, 17);
            this.labAlertCondition.TabIndex = 11;
            this.labAlertCondition.Text = "预警条件:";
            // 
            // nudRepeatCount
            // 
            this.nudRepeatCount.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudRepeatCount.BackColor = System.Drawing.SystemColors.Window;
            this.nudRepeatCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudRepeatCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudRepeatCount.Location = new System.Drawing.Point(281, 284);
            this.nudRepeatCount.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.nudRepeatCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRepeatCount.Name = "nudRepeatCount";
            this.nudRepeatCount.Size = new System.Drawing.Size(102, 23);
            this.nudRepeatCount.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.nudRepeatCount.TabIndex = 45;
            this.nudRepeatCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRepeatCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudRepeatCount_KeyPress);
            // 
            // chkIsValid
            // 
            this.chkIsValid.AutoSize = true;
            this.chkIsValid.Checked = true;
            this.chkIsValid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsValid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsValid.Location = new System.Drawing.Point(395, 285);
            this.chkIsValid.Name = "chkIsValid";
            this.chkIsValid.Size = new System.Drawing.Size(75, 21);
            this.chkIsValid.TabIndex = 44;
            this.chkIsValid.Text = "是否有效";
            this.chkIsValid.UseVisualStyleBackColor = true;
            // 
            // cboAlertItem
            // 
            this.cboAlertItem.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboAlertItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAlertItem.FormattingEnabled = true;
            this.cboAlertItem.IntegralHeight = false;
            this.cboAlertItem.IsDefineItemForeColor = false;
            this.cboAlertItem.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboAlertItem.ItemForeColor = System.Drawing.Color.White;
            this.cboAlertItem.Location = new System.Drawing.Point(103, 77);
            this.cboAlertItem.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboAlertItem.Name = "cboAlertItem";
            this.cboAlertItem.PaddingLeft = 3;
            this.cboAlertItem.PadValue = 0;
            this.cboAlertItem.Size = new System.Drawing.Size(185, 20);
            this.cboAlertItem.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.cboAlertItem.TabIndex = 2;
            this.cboAlertItem.TextPadValue = 3;
            this.cboAlertItem.SelectedIndexChanged += new System.EventHandler(this.cboAlertItem_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(31)))), ((int)(((byte)(81)))));
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(31)))), ((int)(((byte)(81)))));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(278, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labAlertOption
            // 
            this.labAlertOption.AutoSize = true;
            this.labAlertOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAlertOption.Location = new System.Drawing.Point(38, 77);
            this.labAlertOption.Name = "labAlertOption";
            this.labAlertOption.Size = new System.Drawing.Size(47, 17);
            this.labAlertOption.TabIndex = 7;
            this.labAlertOption.Text = "预警项:";
            // 
            // btnSure
            // 
            this.btnSure.Angle = 0;
            this.btnSure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(31)))), ((int)(((byte)(81)))));
            this.btnSure.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSure.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSure.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSure.FilletRadius = 0;
            this.btnSure.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(31)))), ((int)(((byte)(81)))));
            this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.ForeColor = System.Drawing.Color.White;
            this.btnSure.IsSpecialBackColor = false;
            this.btnSure.Location = new System.Drawing.Point(153, 326);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 23);
            this.btnSure.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.btnSure.TabIndex = 42;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // labMaxRepeatCount
            // 
            this.labMaxRepeatCount.AutoSize = true;
            this.labMaxRepeatCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMaxRepeatCount.Location = new System.Drawing.Point(169, 285);
            this.labMaxRepeatCount.Name = "labMaxRepeatCount";
            this.labMaxRepeatCount.Size = new System.Drawing.Size(95, 17);
            this.labMaxRepeatCount.TabIndex = 41;
            this.labMaxRepeatCount.Text = "内最多重复次数:";
            // 
            // cboLimitTime
            // 
            this.cboLimitTime.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboLimitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLimitTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboLimitTime.FormattingEnabled = true;
            this.cboLimitTime.IntegralHeight = false;
            this.cboLimitTime.IsDefineItemForeColor = false;
            this.cboLimitTime.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboLimitTime.ItemForeColor = System.Drawing.Color.White;
            this.cboLimitTime.Location = new System.Drawing.Point(59, 282);
            this.cboLimitTime.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboLimitTime.Name = "cboLimitTime";
            this.cboLimitTime.PaddingLeft = 3;
            this.cboLimitTime.PadValue = 0;
            this.cboLimitTime.Size = new System.Drawing.Size(96, 25);
            this.cboLimitTime.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.cboLimitTime.TabIndex = 40;
            this.cboLimitTime.TextPadValue = 3;
            this.cboLimitTime.SelectedIndexChanged += new System.EventHandler(this.cboLimitTime_SelectedIndexChanged);
            // 
            // labAt
            // 
            this.labAt.AutoSize = true;
            this.labAt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAt.Location = new System.Drawing.Point(34, 285);
            this.labAt.Name = "labAt";
            this.labAt.Size = new System.Drawing.Size(20, 17);
            this.labAt.TabIndex = 39;
            this.labAt.Text = "在";
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(396, 20);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(78, 23);
            this.dtEndTime.TabIndex = 35;
            this.dtEndTime.Value = new System.DateTime(2016, 2, 19, 18, 0, 0, 0);
            // 
            // labTo
            // 
            this.labTo.AutoSize = true;
            this.labTo.Location = new System.Drawing.Point(373, 22);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(17, 12);
            this.labTo.TabIndex = 37;
            this.labTo.Text = "至";
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(289, 20);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(78, 23);
            this.dtStartTime.TabIndex = 34;
            this.dtStartTime.Value = new System.DateTime(2016, 2, 19, 9, 0, 0, 0);
            // 
            // labValidPeriod
            // 
            this.labValidPeriod.AutoSize = true;
            this.labValidPeriod.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labValidPeriod.Location = new System.Drawing.Point(225, 22);
            this.labValidPeriod.Name = "labValidPeriod";
            this.labValidPeriod.Size = new System.Drawing.Size(59, 17);
            this.labValidPeriod.TabIndex = 32;
            this.labValidPeriod.Text = "有效时段:";
            // 
            // cboAlertType
            // 
            this.cboAlertType.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAlertType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboAlertType.FormattingEnabled = true;
            this.cboAlertType.IntegralHeight = false;
            this.cboAlertType.IsDefineItemForeColor = false;
            this.cboAlertType.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboAlertType.ItemForeColor = System.Drawing.Color.White;
            this.cboAlertType.Location = new System.Drawing.Point(80, 20);
            this.cboAlertType.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboAlertType.Name = "cboAlertType";
            this.cboAlertType.PaddingLeft = 3;
            this.cboAlertType.PadValue = 0;
            this.cboAlertType.Size = new System.Drawing.Size(121, 25);
            this.cboAlertType.Style = OwnDrawControl.ControlStyleEnum.red0;
            this.cboAlertType.TabIndex = 33;
            this.cboAlertType.TextPadValue = 3;
            this.cboAlertType.SelectedIndexChanged += new System.EventHandler(this.cboAlertType_SelectedIndexChanged);
            // 
            // labAlertType
            // 
            this.labAlertType.AutoSize = true;
            this.labAlertType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAlertType.Location = new System.Drawing.Point(15, 22);
            this.labAlertType.Name = "labAlertType";
            this.labAlertType.Size = new System.Drawing.Size(59, 17);
            this.labAlertType.TabIndex = 31;
            this.labAlertType.Text = "预警类型:";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AlertSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(507, 450);
            this.Controls.Add(this.panAlert);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 900);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "AlertSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置预警";
            this.Load += new System.EventHandler(this.Alert_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Alert_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AlertSet_MouseMove);
            this.Controls.SetChildIndex(this.panAlert, 0);
            this.panAlert.ResumeLayout(false);
            this.panAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatCount)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
