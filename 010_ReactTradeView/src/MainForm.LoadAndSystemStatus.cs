/*
 * Polls the server for system time and system status, scales fonts to the screen, routes trade
 * window messages, and loads the main form's data and grid setup. Timer-driven methods count ticks
 * and only start a query once enough ticks have passed. Each query runs asynchronously, and its
 * callback moves the result onto the form's thread with synchronizationContest.Send. A flag per
 * query stops a new one from starting while the last is unfinished. Results are written to
 * ReactMemoryData and sent to the EDemo form as messages.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Threading;
using System.Text;


using SYSCommon;
using UtilCommon;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using UtilSendMessage.SendMessage;
using UtilSendMessage.Enum;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactTradeView.Library;
using ReactService;
using UtilFile;
using UtilLog;
using OwnDrawControl.Zenvovel;
using ReactService.Service;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using SYSCommon.Library;
using SYSCommon.Enum;

namespace ReactTradeView
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// 根据分辨率重新设置控件大小
        /// </summary>
        private void SetFont()
        {
            // The Graphics is passed to SysFont.GetFont so the three base fonts match this form's
            // display. They are kept in ReactFont statics, which the rest of the form reads.
            Graphics g = this.CreateGraphics();
            ReactFont.FourTeenFont = SysFont.GetFont(EFontSize.ESmall_FourTeen, g);
            ReactFont.SixTeenFont = SysFont.GetFont(EFontSize.EMiddle_SixTeen, g);
            ReactFont.EighteenFont = SysFont.GetFont(EFontSize.EMiddle_Eighten, g);
            // When the smallest font comes back at size 10 or less, a fixed 11/12/13 pixel set
            // replaces all three fonts. FormStyleConfig.scaleX records the enlargement: a size of
            // 9 gives 11 / 9 ≈ 1.222, and a size of 10 gives 1.1. Larger sizes keep the GetFont
            // results and leave scaleX unchanged.
            if (ReactFont.FourTeenFont.Size <= 10) //原字体为9时:SixTeenFont/8=1.332,EighteenFont/8=1.5,定义采用11像素客户端
            {
                FormStyleConfig.scaleX = 11 / ReactFont.FourTeenFont.Size;
                ReactFont.FourTeenFont = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
                ReactFont.SixTeenFont = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                ReactFont.EighteenFont = new Font("宋体", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            // Only direct children of pnlTopMenu are visited. Labels whose Name contains "Value"
            // get the 16 font, all other labels the 18 font, buttons the 14 font, and any other
            // control type is left alone.
            foreach (Control c in pnlTopMenu.Controls)
            {
                if (c is Label)
                {
                    if (c.Name.Contains("Value"))
                    {
                        c.Font = ReactFont.SixTeenFont;
                    }
                    else
                    {
                        c.Font = ReactFont.EighteenFont;
                    }
                }
                else if (c is Button)
                {
                    c.Font = ReactFont.FourTeenFont;
                }
            }

            // 调整订单查询控件大小
            foreach (Control c in this.pnlOrderQueryCondition.Controls)
            {

                // The order and trade query panels are treated the same way. Labels and
                // ZenvovelButtons get the 16 font and ComboBoxEx controls the 14 font; other
                // children keep their current font.
                if (c is Label || c is OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton)
                {
                    c.Font = ReactFont.SixTeenFont;

                }
                if (c is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    c.Font = ReactFont.FourTeenFont;
                }
            }
            //调整成交查询控件大小
            foreach (Control c in this.pnlTradeQueryCondition.Controls)
            {
                if (c is Label || c is OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton)
                {
                    c.Font = ReactFont.SixTeenFont;
                }
                if (c is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    c.Font = ReactFont.FourTeenFont;
                }
            }
            //tab 字体大小
            tabControlEx1.Font = ReactFont.SixTeenFont;
            // These controls sit outside the panels looped over above, so each one is set by name.
            cboCommodityNameF8.Font = ReactFont.FourTeenFont;
            labCommodityF8.Font = ReactFont.SixTeenFont;
            labHoldDetail.Font = ReactFont.FourTeenFont;
            labZhiJianOrder.Font = ReactFont.FourTeenFont;
            labCustomerHold.Font = ReactFont.FourTeenFont;
            labMemberFund.Font = ReactFont.FourTeenFont;
            pnlCommodityFlag.Font = ReactFont.SixTeenFont;
            pnlFirmInfoFlag.Font = ReactFont.SixTeenFont;
            btnQueryF3.Font = ReactFont.FourTeenFont;
            btnQueryF4.Font = ReactFont.FourTeenFont;
            btnResetF3.Font = ReactFont.FourTeenFont;
            btnResetF4.Font = ReactFont.FourTeenFont;
            btnQueryF8.Font = ReactFont.FourTeenFont;
        }

        /// <summary>
        /// WindowsLoad runs before InitDataGridViewInfo, so the grid styles, columns and menus are
        /// set up after the rest of the load work.
        /// </summary>
        private void MainWindows_Load(object sender, EventArgs e)
        {
            WindowsLoad();
            InitDataGridViewInfo();
        }


        /// <summary>
        /// Throttles AddSpotPendingOrder to one call per refresh period. Each call either runs the
        /// query and resets the counter, or increments the counter. With
        /// SpotPendingOrderRefreshTime 5000 and a timerHQ Interval of 1000, the threshold is 5.
        /// Calls one to five raise the count from 0 to 5, and the sixth call runs the query.
        /// </summary>
        private void QuerySpotPendingOrder()
        {
            int localSpotPendingOrderCount = 0;
            // The counter is copied under objSpotPendingOrderCount and later reset or incremented
            // under a second, separate lock on the same object.
            lock (objSpotPendingOrderCount)
            {
                localSpotPendingOrderCount = SpotPendingOrderCount;
            }
            if (Config.SpotPendingOrderRefreshTime / this.timerHQ.Interval <= localSpotPendingOrderCount)
            {
                AddSpotPendingOrder();
                lock (objSpotPendingOrderCount)
                {
                    SpotPendingOrderCount = 0;
                }
            }
            else
            {
                lock (objSpotPendingOrderCount)
                {
                    SpotPendingOrderCount++;
                }
            }
        }

        /// <summary>
        /// Uses the same tick counting as QuerySpotPendingOrder, against SysTimeRefreshTime and
        /// QuerySysCount. When the count is due, both the time query and the status query are
        /// started, and then the count returns to 0.
        /// </summary>
        private void TimerQueryTime()
        {
            int localQuerySysCount = 0;

            lock (objQuerySysCount)
            {
                localQuerySysCount = QuerySysCount;
            }

            if (Config.SysTimeRefreshTime / this.timerHQ.Interval <= localQuerySysCount)
            {
                QuerySystemTime();
                QuerySysState();    //查询系统状态
                lock (objQuerySysCount)
                {
                    QuerySysCount = 0;
                }
            }
            else
            {
                lock (objQuerySysCount)
                {
                    QuerySysCount++;
                }
            }
        }

        /// <summary>
        /// 查询系统状态
        /// </summary>
        private void QuerySysState()
        {
            // refreshSysStateFlag keeps a new status query from starting while one is still in
            // flight. It is set back to true in the result handler on the UI thread, or below
            // when the query could not be started.
            if (!refreshSysStateFlag)
            {
                return;
            }
            refreshSysStateFlag = false;
            // The callback runs on whatever thread the service completes on.
            // SysStatusQueryCallBack moves the result onto the form's context before any control
            // or form state is touched.
            WaitCallback queryCallBack = new WaitCallback(SysStatusQueryCallBack);
            if (sysStatusServie == null)
            {
                // The service is created on first use and then kept in the field for every later
                // query.
                sysStatusServie = new SysStatusQueryService();
            }
            try
            {
                sysStatusServie.QuerySysStatusByAsync(queryCallBack);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询系统状态出错,错误原因为" + e.Message);
                refreshSysStateFlag = true;
            }
        }

        /// <summary>
        /// 查询系统状态返回回调函数
        /// </summary>
        /// <param name="o"></param>
        private void SysStatusQueryCallBack(object o)
        {
            // SynchronizationContext.Send is synchronous. The service thread stays blocked until
            // SysStatusQueryResult has finished on the context's thread.
            SendOrPostCallback queryResult = new SendOrPostCallback(SysStatusQueryResult);
            synchronizationContest.Send(queryResult, o);
        }

        private void SysStatusQueryResult(object o)
        {
            // A null result is reported to the EDemo form as the string "false" and the method
            // returns with the flag restored, so the next due tick queries again. The "true" message
            // below is sent on every non-null reply, before RetCode is checked.
            if (o == null)
            {
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = EFormName.EDemo,
                    FormName = EFormName.EMainForm,
                    MessageType = (int)EDemoMessageType.EConnectQuoteFalse,
                    MessageFormat = EMessageFormat.EString,
                    MessageContent = "false"
                });
                refreshSysStateFlag = true;
                return;
            }
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
            {
                SendFormName = EFormName.EDemo,
                FormName = EFormName.EMainForm,
                MessageType = (int)EDemoMessageType.EConnectQuoteFalse,
                MessageFormat = EMessageFormat.EString,
                MessageContent = "true"
            });
            try
            {
                // An object of any other type throws InvalidCastException here. It is logged by
                // the catch below, and the finally still restores refreshSysStateFlag.
                SysStatusQueryResultVO sysStatusQueryResultVO = (SysStatusQueryResultVO)o;
                // When RetCode is negative, CurSystemStatus and the status text stay as they are;
                // only the finally block runs.
                if (sysStatusQueryResultVO.RetCode >= 0)
                {
                    // For statuses 2 and 7, CurSystemStatus is only written when it differs from
                    // the reply. Enum.Parse of the numeric string returns the ESystemStatus member
                    // with that value, so a reply of 7 stores the member whose value is 7.
                    if (sysStatusQueryResultVO.SysStatus == 7 || sysStatusQueryResultVO.SysStatus == 2)
                    {
                        if ((short)ReactMemoryData.GetInstance().CurSystemStatus != sysStatusQueryResultVO.SysStatus)
                        {
                            ReactMemoryData.GetInstance().CurSystemStatus = (ESystemStatus)Enum.Parse(typeof(ESystemStatus)
                                , sysStatusQueryResultVO.SysStatus.ToString());
                        }

                    }
                    // On a change to status 3 or 10, five handlers are removed from HQRefreshEvent
                    // before the new status is stored and TabSelect(null) runs. Removing with a
                    // new delegate instance works because delegates compare equal by target and
                    // method. A handler that was never added is skipped without error.
                    if (sysStatusQueryResultVO.SysStatus == 3 || sysStatusQueryResultVO.SysStatus == 10)
                    {
                        if ((short)ReactMemoryData.GetInstance().CurSystemStatus != sysStatusQueryResultVO.SysStatus)
                        {
                            HQRefreshEvent -= new HQRefreshCallBack(this.UpdateHoldDetailInfoF2Callback);
                            HQRefreshEvent -= new HQRefreshCallBack(this.UpdateHoldDetailInfoF5Callback);
                            HQRefreshEvent -= new HQRefreshCallBack(this.UpdateHoldInfoCallback);
                            HQRefreshEvent -= new HQRefreshCallBack(this.UpdateCustomerOrderF2Callback);
                            HQRefreshEvent -= new HQRefreshCallBack(this.UpdateMemberFundsCallback);
                            ReactMemoryData.GetInstance().CurSystemStatus = (ESystemStatus)Enum.Parse(typeof(ESystemStatus), sysStatusQueryResultVO.SysStatus.ToString());
                            TabSelect(null);
                        }
                    }
                    // Statuses other than 2, 3, 7 and 10 leave CurSystemStatus untouched, but they
                    // still produce a status text below.
                    string strSysStatus = string.Empty;

                    // The resource key is "SystemStatus" followed by the numeric status, so status
                    // 3 reads the string stored under "SystemStatus3".
                    strSysStatus = string.Format("{0}", ReaderResourceObject.GetResourceString(string.Format("SystemStatus{0}", (int)sysStatusQueryResultVO.SysStatus)));
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                       {
                           SendFormName = EFormName.EDemo,
                           FormName = EFormName.EMainForm,
                           MessageType = (int)EDemoMessageType.ESysState,
                           MessageFormat = EMessageFormat.EString,
                           MessageContent = strSysStatus
                       });
                    this.refreshSysStateFlag = true;
                }
            }
            catch (Exception exp)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询系统状态出错，错误原因为：" + exp.Message);
            }
            finally
            {
                refreshSysStateFlag = true;
            }
        }

        /// <summary>
        /// Guarded by refreshSysTimeFlag in the same way as QuerySysState. Here, however, the
        /// finally sets the flag back to true as soon as QuerySysTimeByAsync returns or throws, not
        /// when the reply is handled.
        /// </summary>
        private void QuerySystemTime()
        {
            if (!this.refreshSysTimeFlag)
            {
                return;
            }
            this.refreshSysTimeFlag = false;
            WaitCallback queryCallBack = new WaitCallback(SysTimeQueryCallBack);
            if (sysTimeService == null)
            {
                // Created once and reused, like sysStatusServie.
                sysTimeService = new SysTimeQueryService();
            }
            try
            {
                sysTimeService.QuerySysTimeByAsync(queryCallBack);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询系统时间出错,错误原因为" + e.Message);
            }
            finally
            {
                refreshSysTimeFlag = true;
            }

        }

        /// <summary>
        /// Send blocks the service thread until SysTimeQueryResult has run on the form's context.
        /// </summary>
        private void SysTimeQueryCallBack(object o)
        {
            SendOrPostCallback queryResult = new SendOrPostCallback(SysTimeQueryResult);
            synchronizationContest.Send(queryResult, o);
        }

        /// <summary>
        /// A null reply returns before the try, so the finally does not run and refreshSysTimeFlag
        /// keeps its current value. Cast errors and any exception from GetServerTimeTradeDay are
        /// dropped without logging.
        /// </summary>
        private void SysTimeQueryResult(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                SysTimeQueryResponseVO sysTimeQueryResultVO = (SysTimeQueryResponseVO)o;
                if (sysTimeQueryResultVO != null && sysTimeQueryResultVO.RetCode >= 0)
                {
                    GetServerTimeTradeDay(sysTimeQueryResultVO);
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                refreshSysTimeFlag = true;
            }
        }

        /// <summary>
        /// Does nothing unless both CurrentDate and CurrentTime are non-empty. TradeDay is read as
        /// eight digits laid out year, month, day.
        /// </summary>
        private void GetServerTimeTradeDay(SysTimeQueryResponseVO responseVO)
        {
            if (!string.IsNullOrEmpty(responseVO.Result.CurrentDate) && !string.IsNullOrEmpty(responseVO.Result.CurrentTime))
            {
                DateTime dt = new DateTime();
                string time = responseVO.Result.CurrentDate;
                string curTime = responseVO.Result.CurrentTime;
                StringBuilder sb = new StringBuilder();
                // The digits are split by position, so "12345678" becomes "1234年56月78日". A
                // TradeDay shorter than eight characters makes Substring throw, and
                // SysTimeQueryResult swallows that exception.
                sb.Append(responseVO.Result.TradeDay.Substring(0, 4));
                sb.Append("年");
                sb.Append(responseVO.Result.TradeDay.Substring(4, 2));
                sb.Append("月");
                sb.Append(responseVO.Result.TradeDay.Substring(6, 2));
                sb.Append("日");
                try
                {
                    // Date and time are joined with a space and parsed with the current culture.
                    // If the text cannot be parsed, the local clock is stored as the server time
                    // instead.
                    dt = DateTime.Parse(time + " " + curTime);
                }
                catch
                {
                    dt = DateTime.Now;
                }
                ReactMemoryData.GetInstance().ReactServerTime = dt;
                //更新控件
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = EFormName.EDemo,
                    FormName = EFormName.EMainForm,
                    MessageType = (int)EDemoMessageType.ENow,
                    MessageFormat = EMessageFormat.EString,
                    MessageContent = sb.ToString() + ";" + curTime
                });
                //当交易日更换时，提示重新登陆
                if (ReactMemoryData.GetInstance().TradeDay != null
                    && ReactMemoryData.GetInstance().TradeDay.Length > 0
                    && !ReactMemoryData.GetInstance().TradeDay.Equals(responseVO.Result.TradeDay))
                {
                    // A trade-day change is only detected once a TradeDay has already been stored.
                    // The first reply after start-up just records the value. When a change is
                    // seen, HandleTradeBreak stops timerHQ, which also stops the tick counting,
                    // and then ETradeDayChanged is sent.
                    HandleTradeBreak();
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                    {
                        SendFormName = EFormName.EDemo,
                        FormName = EFormName.EMainForm,
                        MessageType = (int)EDemoMessageType.ETradeDayChanged,
                        MessageFormat = EMessageFormat.EString,
                        MessageContent = ""
                    });
                }
                // The new trade day is stored even after a change has been reported, so the same
                // change is not reported twice.
                ReactMemoryData.GetInstance().TradeDay = responseVO.Result.TradeDay;
            }
        }
        #region 公用方法


        /// <summary>
        /// Handles the custom message numbers taken from EDemoMessageType. Message.GetLParam(Type)
        /// reads the structure at lParam into a new MessageInfoVO, so the sender has to pass a
        /// pointer to a MessageInfoVO-layout block. Any other message goes on to the base window
        /// procedure.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (int)EDemoMessageType.ETradeEenturst: //交易类指令成功处理
                    MessageInfoVO messageInfoVoTrade = new MessageInfoVO();
                    Type type = messageInfoVoTrade.GetType();
                    MessageInfoVO receiveMessageInfoVO = (MessageInfoVO)m.GetLParam(type);
                    HandleTrade(receiveMessageInfoVO.MessageContent);
                    break;
                // The payload is read but not used; a failed trade command only stops the timers.
                case (int)EDemoMessageType.ETradError: //交易类指令失败
                    MessageInfoVO messageInfoVoTradeBreak = new MessageInfoVO();
                    Type typeBreak = messageInfoVoTradeBreak.GetType();
                    MessageInfoVO receiveMessageInfoVOBreak = (MessageInfoVO)m.GetLParam(typeBreak);
                    HandleTradeBreak();
                    break;
                case (int)EDemoMessageType.ECloseWarehouse:
                    MessageInfoVO messageInfoVoErreoprt = new MessageInfoVO();
                    Type typeErreoprt = messageInfoVoErreoprt.GetType();
                    MessageInfoVO receiveMessageInfoVOErreoprt = (MessageInfoVO)m.GetLParam(typeErreoprt);
                    HandleErreoprt(receiveMessageInfoVOErreoprt.MessageContent);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }


        /// <summary>
        /// Runs the same refresh as HandleTrade, minus the reset of refreshHoldDetailInfo. An empty
        /// or null content string does nothing.
        /// </summary>
        private void HandleErreoprt(string strContent)
        {
            if (!string.IsNullOrEmpty(strContent))
            {
                // An IdentityType of 1 also refreshes firm funds. Any other value, or one that
                // ConvertType cannot read as 1, skips that call.
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();
                this.refreshFlag = true;
                QueryMuchHold();
                // TabSelectMuch goes through synchronizationContest.Send after the firm-info and
                // hold queries have been started. Send waits until it has finished.
                SendOrPostCallback asynCallBack = new SendOrPostCallback(this.TabSelectMuch);
                synchronizationContest.Send(asynCallBack, null);
            }
        }
        /// <summary>
        /// Disables both timers. Nothing in this part turns them back on.
        /// </summary>
        private void HandleTradeBreak()
        {
            timeLock.Enabled = false;
            timerHQ.Enabled = false;
        }

        private void HandleTrade(string strContent)
        {
            if (!string.IsNullOrEmpty(strContent))
            {
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();
                // Setting refreshHoldDetailInfo to 0 is the only difference from HandleErreoprt.
                refreshHoldDetailInfo = 0; //强制刷新持仓明细
                this.refreshFlag = true;
                QueryMuchHold();
                SendOrPostCallback asynCallBack = new SendOrPostCallback(this.TabSelectMuch);
                synchronizationContest.Send(asynCallBack, null);
            }
        }

        /// <summary>
        /// Runs once, after the first spot pending order reply, with that reply in o but not used.
        /// For IdentityType 1 it loads the member-side data (quotes, firm funds, customer hold and
        /// funds); other identities load quotes, orders and firm info. The time and status queries
        /// here start before the timer's first due count.
        /// </summary>
        private void InitData(object o)
        {
            AddEspecialMember();
            AddAllEspecialMember();
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
            {
                AddHQDataMemberSync();
                AddFirmFunds();
                AddCustomerHoldF2();
                AddCustomerFundsF2();
            }
            else
            {
                AddHQDataSync();
                QueryOrderF2();
                AddFirmInfo(null);
            }

            QueryHoldDetailF2();
            QueryHold();
            QuerySystemTime();
            QuerySysState();	//查询系统状态
        }

        /// <summary>
        /// A new service is created for this single query and not kept. If starting it throws, the
        /// error is only logged; InitData is reached only through the callback.
        /// </summary>
        private void AddFirstSpotPendingOrder(object o)
        {
            WaitCallback queryCallBack = new WaitCallback(QueryFirstSpotPendingOrderCallBack);
            SpotPendingOrderQueryService service = new SpotPendingOrderQueryService();
            try
            {
                service.QuerySpotPendingOrderByAsync(queryCallBack);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询现货即期信息出错，错误原因为：" + e.Message);
            }
        }

        /// <summary>
        /// Send makes the service thread wait until InitData has run on the form's context.
        /// </summary>
        private void QueryFirstSpotPendingOrderCallBack(object o)
        {
            SendOrPostCallback queryResult = new SendOrPostCallback(UpdateFirstSpotPendingOrder);
            synchronizationContest.Send(queryResult, o);
        }

        private void UpdateFirstSpotPendingOrder(object o)
        {
            InitData(o);
        }

        /// <summary>
        /// 载入报价系统资源文件
        /// </summary>
        private static void InitReactResource()
        {
            try
            {
                // The path is resolved by EnvironmentUtil, and a file-based ResourceManager is
                // built from it. If that fails, the error is logged and ReactResourceManager keeps
                // its earlier value.
                string rootDir = EnvironmentUtil.GetFullPath("ReactModule/Config/React.ch");
                ReactMemoryData.GetInstance().ReactResourceManager = ResourceManager.CreateFileBasedResourceManager(
                    rootDir, "", null);
            }
            catch (Exception exp)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化报价系统资源文件出错，错误原因：" + exp.Message);
            }

        }

        /// <summary>
        /// 初始化Dgv相关信息
        /// </summary>
        private void InitDataGridViewInfo()
        {
            // The three steps share one try. If InitDgvColumn throws, InitContextMenuStrip is
            // skipped and only the log entry shows it.
            try
            {
                //设置DGV的样式
                SetDgvStyle();

                //初始化Dgv列头
                InitDgvColumn();

                //初始化右键菜单项
                InitContextMenuStrip();
            }
            catch (Exception exp)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化datagrideview相关信息出错，错误原因：" + exp.Message);
            }
        }

        #region 初始化界面控件

        /// <summary>
        /// 初始化控件文本
        /// </summary>
        private void InitControlText()
        {
            // Each text comes from the resource key written beside it. The three tsm…HQ menu items
            // further down get fixed strings instead.
            labCurrentCapital.Text = ReaderResourceObject.GetResourceString("labCurrentCapital");
            btnHQAnalyze.Text = ReaderResourceObject.GetResourceString("HQAnalyze");
            btnOpenWarehouse.Text = ReaderResourceObject.GetResourceString("OpenWarehouse");
            btnCloseWarehouse.Text = ReaderResourceObject.GetResourceString("CloseWarehouse");
            btnAlert.Text = ReaderResourceObject.GetResourceString("Alert");
            btnConfig.Text = ReaderResourceObject.GetResourceString("Config");

            labHoldDetail.Text = ReaderResourceObject.GetResourceString("HoldDetail");
            labMemberFund.Text = ReaderResourceObject.GetResourceString("labMemberFund");
            //F7
            labZhiJianOrder.Text = ReaderResourceObject.GetResourceString("ZhiJianOrder");

            //F3
            labCommodityF3.Text = ReaderResourceObject.GetResourceString("Commodity");
            labOrderTypeF3.Text = ReaderResourceObject.GetResourceString("CommissionType");
            labOrderStateF3.Text = ReaderResourceObject.GetResourceString("CommissionState");
            btnQueryF3.Text = ReaderResourceObject.GetResourceString("btnQuery");
            btnResetF3.Text = ReaderResourceObject.GetResourceString("Reset");
            labBuySellF3.Text = ReaderResourceObject.GetResourceString("BuySellText");
            labOpenCloseF3.Text = ReaderResourceObject.GetResourceString("OpenClose");

            //F4
            labCommodityF4.Text = ReaderResourceObject.GetResourceString("Commodity");
            labOpenCloseF4.Text = ReaderResourceObject.GetResourceString("OpenClose");
            labBuySellF4.Text = ReaderResourceObject.GetResourceString("BuySellText");
            btnQueryF4.Text = ReaderResourceObject.GetResourceString("btnQuery");
            btnResetF4.Text = ReaderResourceObject.GetResourceString("Reset");

            //F8
            labCommodityF8.Text = ReaderResourceObject.GetResourceString("SelectCommodity");

            //TabPage标题
            this.tabOverviewF2.Text = ReaderResourceObject.GetResourceString("Overview");
            this.tabOrderQueryF3.Text = ReaderResourceObject.GetResourceString("OrderQuery");
            this.tabTradeQueryF4.Text = ReaderResourceObject.GetResourceString("TradeQuery");
            this.tabHoldDetailF5.Text = ReaderResourceObject.GetResourceString("HoldDetailF5");
            this.tabHoldSumF6.Text = ReaderResourceObject.GetResourceString("HoldSum");
            this.tabFirmFundF7.Text = ReaderResourceObject.GetResourceString("FirmFundInfo");
            this.tabCommodityInfoF8.Text = ReaderResourceObject.GetResourceString("CommodityInfo");
            this.tabDeliveryApplyF9.Text = ReaderResourceObject.GetResourceString("tabDeliveryApplyF9");
            this.tabAlertF10.Text = ReaderResourceObject.GetResourceString("tabAlertF10");

            tsmSJCloseWarehouseF2.Text = ReaderResourceObject.GetResourceString("CLOSEPRICES");
            tsmZJCloseWarehouseF2.Text = ReaderResourceObject.GetResourceString("ECloseTradeType2");
            tsmWithdrawLossPriceF2.Text = ReaderResourceObject.GetResourceString("WithdrawLossPrice");
            tsmWithdrawProfitPriceF2.Text = ReaderResourceObject.GetResourceString("WithdrawProfitPrice");
            tsmRefreshF2.Text = ReaderResourceObject.GetResourceString("Refresh");
            tsmCancelF2.Text = ReaderResourceObject.GetResourceString("CANCEL");

            tsmCreate.Text = ReaderResourceObject.GetResourceString("NewCreate");
            tsmChange.Text = ReaderResourceObject.GetResourceString("Change");
            tsmDelete.Text = ReaderResourceObject.GetResourceString("Delete");
            tsmStart.Text = ReaderResourceObject.GetResourceString("StartEnd");
            tsmSJCloseWarehouseF5.Text = ReaderResourceObject.GetResourceString("CLOSEPRICES");
            tsmZJCloseWarehouseF5.Text = ReaderResourceObject.GetResourceString("ECloseTradeType2");
            tsmWithdrawLossPriceF5.Text = ReaderResourceObject.GetResourceString("WithdrawLossPrice");
            tsmWithdrawProfitPriceF5.Text = ReaderResourceObject.GetResourceString("WithdrawProfitPrice");
            tsmRefreshF5.Text = ReaderResourceObject.GetResourceString("Refresh");

            tsmSJOpenWarehouseHQ.Text = "市价摘牌单";
            tsmSJCloseWarehouseHQ.Text = "市价回购单";
            tsmZJOpenWarehouseHQ.Text = "指价摘牌单";
            tsmWithDrawOrderF2.Text = ReaderResourceObject.GetResourceString("WithDrawOrder");

            // For IdentityType 1, labCurrentCapital and five other labels are given texts from
            // keys other than their own. For example, labCurDayFL shows the "labCurrentCapital"
            // string and labOrderFrozenFee shows "labFundRisk".
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
            {
                labCurrentCapital.Text = ReaderResourceObject.GetResourceString("labInitCapital");
                labCurDayFL.Text = ReaderResourceObject.GetResourceString("labCurrentCapital");
                labCurRealFund.Text = ReaderResourceObject.GetResourceString("labCurDayFLValue");
                labCurDayMargin.Text = ReaderResourceObject.GetResourceString("labCurRealFundValue");
                labOrderFrozenMargin.Text = ReaderResourceObject.GetResourceString("labCurDayMarginValue");
                labOrderFrozenFee.Text = ReaderResourceObject.GetResourceString("labFundRisk");
            }
        }

        /// <summary>
        /// Fills the order query, trade query and commodity info combo boxes.
        /// </summary>
        private void InitCobInfo()
        {
            InitOrderComboData();
            InitTradeCboData();
            InitCommodityInfoCbo();
        }


        /// <summary>
        /// Builds the column headers of each grid, one initializer per grid or tab.
        /// </summary>
        private void InitDgvColumn()
        {
            this.InitHQColumnInfo();
            this.InitHoldDetailColumnInfoF2();
            this.InitOrderColumnInfoF2();
            this.InitCustomerHoldInfoF2();//大客户持仓
            this.InitFirmFundsInfoF2();//会员资金
            this.InitOrderColumnInfoF3();
            this.InitTradeColumnInfoF4();
            this.InitHoldDetailColumnInfoF5();
            this.InitHoldColumnInfo();
            this.InitFirmInfoColumnInfo();
            this.InitCommodityInfoColumnInfo();
            this.InitDeliveryApplyColumnInfoF9();
            this.InitAlertColumnInfo();
        }

        /// <summary>
        /// Builds the right-click menus of the grids that have one.
        /// </summary>
        private void InitContextMenuStrip()
        {
            this.InitHoldDetailContextMenuStripF2();
            this.InitOrderContextMenuStripF2();
            this.InitCustomerHoldContextMenuStripF2();//大客户持仓
            this.InitOrderContextMenuStripF3();
            this.InitTradeContextMenuStripF4();
            this.InitHoldDetailContextMenuStripF5();
            this.InitHoldContextMenuStrip();
            this.InitDeliveryApplyContextMenuStripF9();
            this.InitAlertContextMenuStrip();
        }
        /// <summary>
        /// 设置DGV的样式
        /// </summary>
        private void SetDgvStyle()
        {
            // Applies the shared DataGridViewHandle style to each of the eleven grids listed
            // below.
            DataGridViewHandle.SetDgvStyle(this.dgvHQ);
            DataGridViewHandle.SetDgvStyle(this.dgvHoldDetailF2);
            DataGridViewHandle.SetDgvStyle(this.dgvOrderF2);
            DataGridViewHandle.SetDgvStyle(this.dgvOrderF3);
            DataGridViewHandle.SetDgvStyle(this.dgvTradeF4);
            DataGridViewHandle.SetDgvStyle(this.dgvHoldDetailF5);
            DataGridViewHandle.SetDgvStyle(this.dgvHold);
            DataGridViewHandle.SetDgvStyle(this.dgvDeliveryApply);
            DataGridViewHandle.SetDgvStyle(this.dgvAlertInfo);
            DataGridViewHandle.SetDgvStyle(this.dgvCustomerHold);
            DataGridViewHandle.SetDgvStyle(this.dgvMemberFund);
        }
        #endregion 初始化界面控件

        #endregion
    }
}
