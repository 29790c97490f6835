using ReactTradeView.Library;
namespace ReactTradeView
{
    public partial class MainForm
    {
        private void SetControlsColor()
        {
            btnHQAnalyze.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnHQAnalyze.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnOpenWarehouse.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnOpenWarehouse.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnCloseWarehouse.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnCloseWarehouse.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnAlert.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnAlert.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnConfig.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnConfig.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            splitHQ.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            splitHQ.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitHQ.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainerAll.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            labHoldDetail.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labHoldDetail.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;
            labZhiJianOrder.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labZhiJianOrder.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;
            labCustomerHold.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labCustomerHold.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            labMemberFund.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labMemberFund.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            splitContainer3.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer3.Panel1.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer3.Panel2.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer2.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer2.Panel1.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer2.Panel2.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer1.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer1.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            splitContainer4.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            splitContainer4.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer4.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;
            tabControlEx1.BackColor = SYSCommon.Library.SysColors.BackColor;
            BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            pnlTopMenu.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlTopMenu.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            tabControlEx1.TabPagePadding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tabControlEx1.TabHeaderBackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            tabControlEx1.TabHeaderSelectedBackColor = SYSCommon.Library.SysColors.TabHeaderSelectedBackColor;
            tabControlEx1.TabHeaderForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            tabControlEx1.TabTitleSplitColor = SYSCommon.Library.SysColors.TabHeaderSplitColor;

            pnlOrderQuery.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlTradeQuery.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlCommodityFlag.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            pnlCommodityInfo.BackColor = SYSCommon.Library.SysColors.BackColor;
            labCommodityF8.BackColor = SYSCommon.Library.SysColors.BackColor;
            labCommodityF8.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            pnlFirmInfoFlag.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;

            foreach (System.Windows.Forms.Control c in pnlTopMenu.Controls)
            {
                if (c is System.Windows.Forms.Label)
                {
                    c.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }
            // 遍历所有Tab页
            for (int i = 0; i < tabControlEx1.TabPages.Count; i++)
            {
                tabControlEx1.TabPages[i].BackColor = SYSCommon.Library.SysColors.BackColor;
            }
            foreach (System.Windows.Forms.Control control in pnlOrderQueryCondition.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.BackColor;
                control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            }
            foreach (System.Windows.Forms.Control control in pnlTradeQueryCondition.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.BackColor;
                control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            }
            foreach (System.Windows.Forms.Control control in pnlCommodityFlag.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
                control.ForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            }
            foreach (System.Windows.Forms.Control control in pnlFirmInfoFlag.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
                control.ForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            }

            cboBuySell.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboBuySell.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboBuySell.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySellF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboBuySellF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboBuySellF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboCommodityName.IsShowBorderColor = true;
            cboOrderType.IsShowBorderColor = true;
            cboOrderState.IsShowBorderColor = true;
            cboBuySell.IsShowBorderColor = true;
            cboOpenClose.IsShowBorderColor = true;
            cboCommodityName.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderType.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderState.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySell.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenClose.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityName.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityName.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityName.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboCommodityNameF4.IsShowBorderColor = true;
            cboOpenCloseF4.IsShowBorderColor = true;
            cboBuySellF4.IsShowBorderColor = true;
            cboCommodityNameF8.IsShowBorderColor = true;

            cboCommodityNameF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySellF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityNameF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityNameF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityNameF8.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityNameF8.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            cboOpenClose.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOpenClose.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOpenClose.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOpenCloseF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderState.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOrderState.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderState.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderType.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOrderType.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderType.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboBuySell.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboBuySellF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityName.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityNameF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityNameF8.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOpenClose.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOpenCloseF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOrderState.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOrderType.BackColor = SYSCommon.Library.SysColors.CboBackColor;

            btnQueryF3.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF3.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF3.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF3.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnResetF3.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF3.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF3.BackColor = SYSCommon.Library.SysColors.ButtonBackColor;
            btnResetF3.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnQueryF4.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF4.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF4.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF4.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnResetF4.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF4.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF4.BackColor = SYSCommon.Library.SysColors.ButtonBackColor;
            btnResetF4.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            btnQueryF8.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF8.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF8.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF8.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            labBroder.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
        }
        private void InitButtonImage()
        {
            Icon = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            btnHQAnalyze.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/hQAnalyzeP.png"));
            btnOpenWarehouse.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/OpenWarehouse.png"));
            btnCloseWarehouse.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/CloseWarehouse.png"));
            btnAlert.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Alert.png"));
            btnConfig.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Config.png"));
        }
    }
}
