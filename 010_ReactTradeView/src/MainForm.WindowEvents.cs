/*
 * Handles the main trade window's lifecycle, timer and input events, including the periodic quote
 * refresh and the commodity setup done when the window is first shown. MainForm_Shown loads
 * commodity info, fills the combo boxes and only then starts timerHQ. AddHQData counts its own
 * calls in HQRefreshCount, guarded by objHQRefreshCount, and refreshes quotes according to the
 * user's identity type once the count reaches the configured threshold. isFormShown is set in
 * Shown and checked in VisibleChanged, so the visibility refresh queries only run after the first
 * show. ProcessCmdKey maps function keys to tab pages, with F9 and F10 depending on whether the
 * user is a firm or a member.
 */
using SYSCommon.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ReactService.Enum;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactTradeView.Library;
using SYSCommon.Enum;

namespace ReactTradeView
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        #region
        /// <summary>
        /// Each call counts as one tick. The threshold is Config.HQRefreshTime / timerHQ.Interval
        /// using integer division. For example, with 3000 and 1000 the threshold is 3: calls seeing
        /// counts 0, 1 and 2 only increment, and the call seeing 3 refreshes, resets to 0 and
        /// increments to 1. If HQRefreshTime is smaller than the interval, the threshold is 0 and
        /// every call refreshes.
        /// </summary>
        private void AddHQData()
        {
            try
            {

                // Takes a snapshot of the counter under the lock so the comparison below uses one
                // consistent value.
                int i = 0;
                lock (objHQRefreshCount)
                {
                    i = HQRefreshCount;
                }

                if (Config.HQRefreshTime / timerHQ.Interval <= i)
                {
                    // Hold details are re-queried only when refreshHoldDetailInfo is 0 and a tab
                    // other than the first is selected.
                    if (this.refreshHoldDetailInfo == 0 && tabControlEx1.SelectedIndex != 0)
                    {
                        QueryMuchHoldDetailF2();
                    }

                    lock (objHQRefreshCount)
                    {
                        // The reset happens before the identity-specific refresh. The increment
                        // further down therefore leaves the count at 1 after each refresh.
                        HQRefreshCount = 0;
                    }

                    // The identity is parsed from the current user's IdentityType string. Values
                    // other than MEMBER or FIRM refresh no quotes, though the counter is still
                    // reset.
                    EIdentity myidenty = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    if (myidenty == EIdentity.MEMBER)
                    {
                        this.UpMemberDateHQ();
                    }
                    else if (myidenty == EIdentity.FIRM)
                    {
                        this.UpDateHQ();
                    }

                }
                // The time query, counter increment and spot pending-order query run on every
                // call, whether or not the threshold was reached.
                this.TimerQueryTime();
                lock (objHQRefreshCount)
                {
                    HQRefreshCount++;
                }

                // 查询即期挂单信息
                QuerySpotPendingOrder();
            }
            catch (Exception ex)
            {
                // Only the message is logged. If the exception happens before the increment, that
                // call is not counted.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("添加行情数据出错，错误原因为：" + ex.Message);
            }
        }
        #endregion

        private void buttonUnLock_Click(object sender, EventArgs e)
        {
        }

        private void splitContainerAll_Panel2_Resize(object sender, EventArgs e)
        {
            // Repositions the trade controls inside panAll whenever the second panel is resized.
            this.MoveHTradeCtrlPositions(panAll);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.Focus();
            isFormShown = true;

            // Commodity info is loaded before the combos are initialised, and timerHQ is started
            // last, so its ticks begin only after this setup.
            AddCommodityInfoSync();
            this.InitCobInfo();

            this.timerHQ.Start();
        }

        /// <summary>
        /// 1. 获取品种信息和类型信息
        /// </summary>
        /// <param name="o"></param>
        private void InitCombox(object o)
        {
            // With no commodity collection, or an empty one, nothing is filled: no quote cards,
            // grids or combo items.
            Dictionary<string, CommodityCollectionVO> dirCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (dirCommodity == null || dirCommodity.Count == 0) return;
            EIdentity myidenty = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            if (myidenty == EIdentity.FIRM)
            {
                Dictionary<string, CommDataCollectionVO> dirComm = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                if (dirCommodity != null && dirComm != null)
                {
                    List<CommDataCollectionVO> lstCommData = new List<CommDataCollectionVO>();
                    foreach (CommDataCollectionVO commDataVO in dirComm.Values)
                    {
                        lstCommData.Add(commDataVO);
                    }
                    // The order is: build the quote cards, fill them with quote data, then refresh
                    // the trade control and the quote grid with a null argument.
                    InitReactCard();
                    FillHQ(lstCommData);
                    UpDataTradeCtrl(null);
                    this.UPDataHQDataGrid(null);
                    // Only cboCommodityName is checked for duplicates. The F4 and F8 combos get a
                    // name whenever it is added there, so commodities sharing a name appear once
                    // in each.
                    foreach (KeyValuePair<string, CommodityCollectionVO> item in dirCommodity)
                    {
                        if (!cboCommodityName.Items.Contains(item.Value.CommodityName))
                        {
                            cboCommodityName.Items.Add(item.Value.CommodityName);
                            cboCommodityNameF4.Items.Add(item.Value.CommodityName);
                            this.cboCommodityNameF8.Items.Add(item.Value.CommodityName);
                        }
                    }

                    // The agreement style is applied only when HQAgreement is 1.
                    if (ReactSetInfo.HQAgreement == 1)
                    {
                        this.HQAgreementStyle(ReactSetInfo.HQAgreement);
                    }

                    this.cboCommodityNameF8.SelectedIndex = 0;
                }
            }
            else if (myidenty == EIdentity.MEMBER)
            {
                // Same steps as the firm branch, but the quote data comes from the member
                // collection.
                Dictionary<string, CommDataMemberCollectionVO> dirComm = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();

                if (dirCommodity != null && dirComm != null)
                {
                    List<CommDataMemberCollectionVO> lstCommData = new List<CommDataMemberCollectionVO>();
                    foreach (CommDataMemberCollectionVO commDataVO in dirComm.Values)
                    {
                        lstCommData.Add(commDataVO);
                    }
                    InitReactCard();
                    FillHQ(lstCommData);
                    UpDataTradeCtrl(null);
                    this.UPDataHQDataGrid(null);
                    foreach (KeyValuePair<string, CommodityCollectionVO> item in dirCommodity)
                    {
                        if (!cboCommodityName.Items.Contains(item.Value.CommodityName))
                        {
                            cboCommodityName.Items.Add(item.Value.CommodityName);
                            cboCommodityNameF4.Items.Add(item.Value.CommodityName);
                            this.cboCommodityNameF8.Items.Add(item.Value.CommodityName);
                        }
                    }

                    if (ReactSetInfo.HQAgreement == 1)
                    {
                        this.HQAgreementStyle(ReactSetInfo.HQAgreement);
                    }

                    this.cboCommodityNameF8.SelectedIndex = 0;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles timer1. Each of its ticks reloads the control layout and reapplies it.
            timer1.Enabled = !timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Re-reads the control rectangles from the layout XML and repositions the controls
            // from them.
            ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("ReactModule/Config/ReactTrade.xml");
            SetLocation();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged can fire before Shown during the first display. The isFormShown check
            // skips these queries until the form has actually been shown.
            if (this.isFormShown && this.Visible)
            {
                // The firm funds query runs only for members. The firm label, refresh flag and tab
                // refresh run for every identity.
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.MEMBER)
                {
                    QueryFirmFunds();
                }
                this.QueryFirmInfoLable();
                this.UpdateRefreshFlag();
                this.TabSelect(null);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            EIdentity myidenty = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // F2 to F8 select tabs 0 to 6. Any handled key returns true, so it is not passed on.
            // For a member, F9 is consumed without changing the tab.
            switch (keyData)
            {
                case Keys.F2:
                    tabControlEx1.SelectedIndex = 0;
                    break;
                case Keys.F3:
                    tabControlEx1.SelectedIndex = 1;
                    break;
                case Keys.F4:
                    tabControlEx1.SelectedIndex = 2;
                    break;
                case Keys.F5:
                    tabControlEx1.SelectedIndex = 3;
                    break;
                case Keys.F6:
                    tabControlEx1.SelectedIndex = 4;
                    break;
                case Keys.F7:
                    tabControlEx1.SelectedIndex = 5;
                    break;
                case Keys.F8:
                    tabControlEx1.SelectedIndex = 6;
                    break;
                case Keys.F9:
                    if (myidenty == EIdentity.FIRM)
                        tabControlEx1.SelectedIndex = 7;
                    break;
                case Keys.F10:
                    // Members have their F10 tab at index 7, while every other identity uses index
                    // 8.
                    if (myidenty == EIdentity.MEMBER)
                        tabControlEx1.SelectedIndex = 7;
                    else
                        tabControlEx1.SelectedIndex = 8;
                    break;
                default:
                    // Keys not listed here go to the default command-key processing.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void labCommodityFlagIDValue_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip appears only when the value is longer than 10 characters. Its colours
            // and size-14 font are set just before each showing.
            if (CommodityFlagIDValue.Length > 10)
            {
                roundTip.TipBack = SysColors.TradeTipControlBackColor;
                Font tipFont = SysFont.GetFont(EFontSize.F14, this.CreateGraphics());
                roundTip.TipFont = tipFont;
                roundTip.TipContentColor = SysColors.TradeTipFontColor;
                roundTip.TipBorderColor = SysColors.TradeTipBorderColor;
                roundTip.ShowTip(labCommodityFlagIDValue, CommodityFlagIDValue);
            }
        }

        private void labCommodityFlagIDValue_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tip on every mouse leave, even when none was shown.
            roundTip.HideTip();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Reapplies the agreement style after each size change when HQAgreement is 1, as
            // InitCombox does at setup.
            if (ReactSetInfo.HQAgreement == 1)
            {
                this.HQAgreementStyle(ReactSetInfo.HQAgreement);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
