/*
 * A tabbed bill viewer form. A top strip of buttons selects which of six query controls fills the
 * panel below. The constructor captures the UI thread's SynchronizationContext, applies colours,
 * fonts and layout from config, loads the resource file, labels the buttons and builds every query
 * control up front. Each control is added to pnlBill only the first time its button is clicked. A
 * 5-second timer asks the server for its time asynchronously. The reply is marshalled back through
 * the captured context and sent to PrincipalForm as message 1030 (the query's status) and then
 * message 1031 (the formatted time).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UtilCommon;
using System.Drawing;
using SYSCommon.Library;
using SYSCommon.Enum;
using System.Text;
using BillView.Library;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillService.Service;
using System.Threading;
using UtilSendMessage.SendMessage;
using UtilSendMessage.Enum;
using BillService;
namespace BillView
{
    public partial class BillForm : Form
    {
        public string InitSort = " Desc";
        /// <summary>
        /// 存储控件坐标信息
        /// </summary>
        public Dictionary<string, Dictionary<string, Rectangle>> ControlsRectangle = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// 未发注册仓单
        /// </summary>
        BillView.MyControl.UnRegisterBillQuery unRegisterBillQuery;
        /// <summary>
        /// 已发注册仓单
        /// </summary>
        BillView.MyControl.RegisterBillQuery registerBillQuery;
        /// <summary>
        /// 拆单
        /// </summary>
        BillView.MyControl.SplitBillQuery splitBillQuery;
        /// <summary>
        /// 出库申请
        /// </summary>
        BillView.MyControl.OutBillQuery outBillQuery;
        /// <summary>
        /// 已出库仓单
        /// </summary>
        BillView.MyControl.AlreadOutBillQuery alreadOutBillQuery;
        /// <summary>
        /// 注册仓单申请列表
        /// </summary>
        BillView.MyControl.RegisterBillApply registerBillApply;

        /// <summary>
        /// 系统当前时间查询服务
        /// </summary>
        SysTimeQueryService sysTimeQueryService = new SysTimeQueryService();
        /// <summary>
        /// The one context SysTimeQueryCallback uses to get back onto the thread that built the
        /// form.
        /// </summary>
        internal SynchronizationContext synchronizationContest;

        public BillForm()
        {
            InitializeComponent();
            // Read after InitializeComponent on the constructing thread, where a WinForms control
            // already exists, so the form must be constructed on the UI thread for the time
            // callback to land there.
            this.synchronizationContest = SynchronizationContext.Current;
            // FormLoad needs the designer-created controls, so it must follow InitializeComponent.
            this.FormLoad();
            // Started last, so the first time query fires one interval (5000 ms) after
            // construction, once every tab control exists.
            this.SysTimeQuery.Start();
        }

        #region 初始化
        private void FormLoad()
        {
            // SetLocation reads the layout config and InitBtnText colours and labels the buttons;
            // InitBillForm builds the six query controls.
            this.SetColor();
            this.SetFont();
            this.SetLocation();
            InitBillResource();
            this.InitBtnText();
            this.InitBillForm();
            this.AddSystemName();
        }

        private void AddSystemName()
        {
            // SysNameDic is static, so entries are set by key; a later BillForm in the same
            // process simply sets the same values again.
            Config.SysNameDic["301"] = "报价系统";
            Config.SysNameDic["302"] = "发售系统";
            Config.SysNameDic["303"] = "订单系统";
            Config.SysNameDic["307"] = "直供系统";
            Config.SysNameDic["310"] = "现货购销系统";
            Config.SysNameDic["308"] = "应价系统";
        }
        /// <summary>
        /// 设置颜色配置信息
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.BackColor;
            this.pnlTop.BackColor = SysColors.TabHeaderBackColor;
            this.pnlBill.BackColor = SysColors.BackColor;
        }
        /// <summary>
        /// 设置字体样式
        /// </summary>
        private void SetFont()
        {
            Graphics g = this.CreateGraphics();
            BillFont.FourTeenFont = SysFont.GetFont(EFontSize.FourTeen, g);
            BillFont.SixTeenFont = SysFont.GetFont(EFontSize.SixTeen, g);
            BillFont.EighteenFont = SysFont.GetFont(EFontSize.Eighteen, g);
            // Each of the three sizes is checked separately: any font whose Size is 12 or less
            // becomes a 12-pixel 宋体 regular font, so a computed size of 10 ends up as 12.
            if (BillFont.SixTeenFont.Size <= 12)
            {
                BillFont.SixTeenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            if (BillFont.FourTeenFont.Size <= 12)
            {
                BillFont.FourTeenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            if (BillFont.EighteenFont.Size <= 12)
            {
                BillFont.EighteenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            // The buttons set no Font of their own in InitializeComponent, so they take this font
            // from the panel.
            this.pnlTop.Font = BillFont.EighteenFont;
        }
        private void SetLocation()
        {
            // Lookups below index by "BillForm" and then by a control name. A missing key throws
            // here, outside any try, and the constructor fails.
            ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("BillModule/Config/BillView.xml");
            // Shares the loaded map through FormStyleConfig.controlStyleDic.
            FormStyleConfig.controlStyleDic = ControlsRectangle;
            //顶部按钮面板
            this.pnlTop.Height = ControlsRectangle["BillForm"]["pnlTop"].Height;
            // Only the Y of the "BillForm.Padding" rectangle is used, as the form's top padding.
            this.Padding = new Padding(0, ControlsRectangle["BillForm"]["BillForm.Padding"].Y, 0, 0);
            FormStyleConfig.SetSubControlSize(this.pnlTop, ControlsRectangle["BillForm"], 1f, 1f);//按钮面板控件设置
            // After SetSubControlSize has sized them, the buttons are chained left to right in
            // this order, each starting at the previous one's right edge. With UnRegisterBill at X
            // 0 and every button 130 wide, RegisterBillApply lands at 130 and RegisterBill at 260,
            // replacing the designer positions. The lines must stay in this order because each
            // reads the Left just set.
            this.RegisterBillApply.Left = this.UnRegisterBill.Location.X + this.UnRegisterBill.Width;
            this.RegisterBill.Left = this.RegisterBillApply.Location.X + this.RegisterBillApply.Width;
            this.SplitBill.Left = this.RegisterBill.Location.X + this.RegisterBill.Width;
            this.OutBillApply.Left = this.SplitBill.Location.X + this.SplitBill.Width;
            this.AlreadOutBill.Left = this.OutBillApply.Location.X + this.OutBillApply.Width;
        }
        /// <summary>
        /// 初始化仓单系统资源文件
        /// </summary>
        private static void InitBillResource()
        {
            // A failure is logged and swallowed, so the form still builds without a new
            // BillResourceManager.
            try
            {
                string resourcePath = EnvironmentUtil.GetFullPath("BillModule/Config/Bill.ch");
                // A file-based manager reads .resources files from disk instead of from an
                // assembly.
                BillMemoryData.GetInstance().BillResourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager(resourcePath, "", null);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("初始化资源文件出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 设置按钮文本
        /// </summary>
        private void InitBtnText()
        {
            foreach (Control item in this.pnlTop.Controls)
            {
                // An is-test, so subclasses of ZenvovelButton are styled too; BtnBillClick's reset
                // uses an exact type match instead.
                if (item is OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton)
                {
                    OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton myButton = (OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton)item;
                    myButton.BackColor = SysColors.TabHeaderBackColor;
                    myButton.ForeColor = SysColors.TabHeaderForeColor;
                    myButton.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderMouseMoveBackColor;
                    // The text is looked up by the control's Name, so the resource keys must equal
                    // names such as "UnRegisterBill". It replaces the designer's Text.
                    myButton.Text = ReaderResourceObject.GetResourceString(item.Name);
                }
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        private void InitBillForm()
        {
            // Each control gets this form, is docked to fill and has its columns set up. It is not
            // added to pnlBill here. Only the unregistered and already-out controls get context
            // menus.
            unRegisterBillQuery = new BillView.MyControl.UnRegisterBillQuery(this);
            unRegisterBillQuery.Dock = DockStyle.Fill;
            unRegisterBillQuery.InitUnRegisterBillQueryColumnInfo();
            unRegisterBillQuery.InitUnRegisterBillContextMenuStrip();
            registerBillQuery = new BillView.MyControl.RegisterBillQuery(this);
            registerBillQuery.Dock = DockStyle.Fill;
            registerBillQuery.InitBillColumnInfo();
            splitBillQuery = new BillView.MyControl.SplitBillQuery(this);
            splitBillQuery.Dock = DockStyle.Fill;
            splitBillQuery.InitSplitBillColumnInfo();
            outBillQuery = new BillView.MyControl.OutBillQuery(this);
            outBillQuery.Dock = DockStyle.Fill;
            outBillQuery.InitOutBillColumnInfo();
            alreadOutBillQuery = new BillView.MyControl.AlreadOutBillQuery(this);
            alreadOutBillQuery.Dock = DockStyle.Fill;
            alreadOutBillQuery.InitAlreadOutBillQueryColumnInfo();
            alreadOutBillQuery.InitAlreadOutBillContextMenuStrip();
            registerBillApply = new BillView.MyControl.RegisterBillApply(this);
            registerBillApply.Dock = DockStyle.Fill;
            registerBillApply.InitRegisterBillApplyQueryColumnInfo();
        }
        #endregion

        private void BtnBillClick(object sender, EventArgs e)
        {
            try
            {
                // Every button is first reset to the normal header colours, so after the highlight
                // below only the clicked one shows as selected.
                foreach (Control item in this.pnlTop.Controls)
                {
                    if (item.GetType() == typeof(OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton))
                    {
                        OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton zenvovelButton = item as OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton;
                        zenvovelButton.BackColor = SysColors.TabHeaderBackColor;
                        zenvovelButton.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderMouseMoveBackColor;
                    }
                }
                // A sender that is not an ZenvovelButton leaves btn null; the resulting exception
                // is caught and logged below, with no tab switched.
                OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btn = sender as OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton;
                btn.BackColor = SysColors.TabHeaderSelectedBackColor;
                btn.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderSelectedBackColor;
                // A name that matches no case changes no tab, but the clicked button stays
                // highlighted.
                switch (btn.Name)
                {
                    case "UnRegisterBill":
                        // The Contains check stops a second add. Once added, a control stays in
                        // pnlBill, and BringToFront lifts it above the other fill-docked controls.
                        // The query runs on every click, so clicking the current tab again
                        // refreshes it.
                        if (!this.pnlBill.Controls.Contains(unRegisterBillQuery))
                        {
                            this.pnlBill.Controls.Add(unRegisterBillQuery);
                        }
                        unRegisterBillQuery.BringToFront();
                        unRegisterBillQuery.QueryUnRegisterBill();
                        break;
                    case "RegisterBill":
                        if (!this.pnlBill.Controls.Contains(registerBillQuery))
                        {
                            this.pnlBill.Controls.Add(registerBillQuery);
                        }
                        registerBillQuery.BringToFront();
                        registerBillQuery.RefreshTabRegisterBill();
                        break;
                    case "SplitBill":
                        if (!this.pnlBill.Controls.Contains(splitBillQuery))
                        {
                            this.pnlBill.Controls.Add(splitBillQuery);
                        }
                        splitBillQuery.BringToFront();
                        splitBillQuery.RefreshTabSplitBill();
                        break;
                    case "OutBillApply":
                        if (!this.pnlBill.Controls.Contains(outBillQuery))
                        {
                            this.pnlBill.Controls.Add(outBillQuery);
                        }
                        outBillQuery.BringToFront();
                        outBillQuery.QueryOutBillApply();
                        break;
                    case "AlreadOutBill":
                        if (!this.pnlBill.Controls.Contains(alreadOutBillQuery))
                        {
                            this.pnlBill.Controls.Add(alreadOutBillQuery);
                        }
                        alreadOutBillQuery.BringToFront();
                        alreadOutBillQuery.QueryAlreadOutBill();
                        break;
                    case "RegisterBillApply":
                        if (!this.pnlBill.Controls.Contains(registerBillApply))
                        {
                            this.pnlBill.Controls.Add(registerBillApply);
                        }
                        registerBillApply.BringToFront();
                        registerBillApply.QueryRegisterApplyBill();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged, including one thrown inside a tab's query.
                BillMemoryData.GetInstance().BillLogger.Error("仓单按钮点击出错: " + ex.Message);
            }
        }

        private void BillForm_Shown(object sender, EventArgs e)
        {
            // Passes the button itself as the sender, so when the form first appears the
            // unregistered tab is selected, added and queried. The null EventArgs is never read.
            BtnBillClick(this.UnRegisterBill, null);
        }

        #region 时间查询
        /// <summary>
        /// 时间显示格式
        /// </summary>
        private void ShowTime(SysTimeQueryResponseVO response)
        {
            string str = string.Empty;
            StringBuilder p = new StringBuilder();
            // CurrentDate is cut as year, month and day digits at offsets 0, 4 and 6, giving a
            // "YYYY年MM月DD日" form. A string shorter than 8 characters throws here, before the try;
            // GetSysTime then logs it and message 1031 is not sent.
            p.Append(response.Result.CurrentDate.Substring(0, 4));
            p.Append("年");
            p.Append(response.Result.CurrentDate.Substring(4, 2));
            p.Append("月");
            p.Append(response.Result.CurrentDate.Substring(6, 2));
            p.Append("日");
            try
            {
                // The date and time are separated by ";" in the message text.
                str = p.ToString() + ";" + response.Result.CurrentTime;
            }
            catch
            {
                str = p.ToString() + ";" + DateTime.Now.ToLongTimeString();
            }
            finally
            {
                // In finally, so whichever string was built is always sent to PrincipalForm as
                // message type 1031.
                MessageInfoVO messageInfoVO = new MessageInfoVO()
                {
                    SendFormName = EFormName.BillForm,
                    FormName = EFormName.PrincipalForm,
                    MessageType = 1031,
                    MessageFormat = EMessageFormat.ClassObject,
                    MessageContent = str
                };
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageInfoVO);
            }
        }
        private void SysTimeQuery_Tick(object sender, EventArgs e)
        {
            // The tick runs on the UI thread. The query itself is asynchronous and reports through
            // SysTimeQueryCallback with the response object.
            WaitCallback waitCallback = new WaitCallback(SysTimeQueryCallback);
            this.sysTimeQueryService.QuerySysTimeByAsync(waitCallback);
        }
        private void SysTimeQueryCallback(object o)
        {
            System.Threading.SendOrPostCallback cb = new SendOrPostCallback(GetSysTime);
            // Send is synchronous, so the calling thread waits until GetSysTime has finished on
            // the form's thread.
            this.synchronizationContest.Send(cb, o);
        }

        internal void GetSysTime(object o)
        {
            try
            {
                SysTimeQueryResponseVO response = o as SysTimeQueryResponseVO;
                // A null response, a null Result or a negative RetCode counts as failure. It sends
                // "false" as message 1030 and skips the time display.
                if (response == null || response.Result == null || response.Result.RetCode < 0)
                {
                    BillMemoryData.GetInstance().BillLogger.Error("查询系统时间返回结果为空");
                    MessageInfoVO messageInfoVO = new MessageInfoVO()
                    {
                        SendFormName = EFormName.BillForm,
                        FormName = EFormName.PrincipalForm,
                        MessageType = 1030,
                        MessageFormat = EMessageFormat.ClassObject,
                        MessageContent = "false"
                    };
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageInfoVO);
                    return;
                }
                MessageInfoVO messageInfoVO1 = new MessageInfoVO()
                {
                    SendFormName = EFormName.BillForm,
                    FormName = EFormName.PrincipalForm,
                    MessageType = 1030,
                    MessageFormat = EMessageFormat.ClassObject,
                    MessageContent = "true"
                };
                // The "true" status goes out before the time, so PrincipalForm gets 1030 ahead of
                // 1031 for a good reply.
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageInfoVO1);
                ShowTime(response);
            }
            catch (Exception)
            {
                // The exception itself is discarded; only a fixed text is logged.
                BillMemoryData.GetInstance().BillLogger.Error("获取系统时间出错");
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds process-wide static settings shared by every BillForm; the instance constructor adds
    /// nothing.
    /// </summary>
    class Config
    {
        public Config()
        {
        }
        /// <summary>
        /// Tabpage数据刷新时间
        /// </summary>
        public static int TabpageRefreshTime = 20000;
        /// <summary>
        /// 按钮数据刷新时间
        /// </summary>
        public static int ButtonRefreshTime = 1000;

        //系统名称
        public static Dictionary<string, string> SysNameDic = new Dictionary<string, string>();
    }
}
