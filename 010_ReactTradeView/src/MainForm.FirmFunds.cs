/*
 * Turns a trading account's fund record into display strings for client or member accounts, and
 * re-runs the fund formulas when floating profit and loss changes. It also builds and fills a grid
 * of caption/value panels for the selected commodity. The account side shares columnLabelList,
 * firmFundsList and memberMinFunds, and the member refresh reads values back from labels that must
 * already hold formatted numbers. The commodity side keeps commoditypnlList and
 * commoditycolumnLabelList in step: panel i owns labels 2i (caption) and 2i+1 (value). The panels
 * are built first, then QueryCommodityInfo or a combo change fills them, and AddCommodityControl
 * lays them out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ReactProtocol.Zenvovel;
using ReactService;
using ReactService.Service;
using System.Threading;
using ReactService.Enum;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using ReactService.VO;
using ReactTradeView.Library;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using UtilSendMessage;
using UtilLog;
using ReactService.Handle;

namespace ReactTradeView
{
    /// <summary>
    /// 大额现货交易主窗体类
    /// </summary>
    public partial class MainForm : Form
    {
        #region 账户资金窗口相关

        /// <summary>
        /// 获取客户交易账户资金
        /// </summary>
        /// <param name="key"></param>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private string GetClientFirmFund(string key, FirmInfoQueryResultVO firmInfo)
        {
            // Any key not matched below returns this empty string.
            string value = string.Empty;
            // Both derived amounts are computed on every call, whatever the key, so keys that
            // don't use them still pay for the BizController calls.
            double initFund = BizController.CalculateInitFund(firmInfo.InitBalanceFunds, realMargin, 0, 0, floatingPT);
            double occupyMargin = BizController.CalculateHoldingFund(firmInfo.CurDayMargin, firmInfo.OrderFrozenFund, firmInfo.OtherFrozenFund);
            switch (key)
            {
                case "FirmName":
                    value = ReactMemoryData.GetInstance().GetUserDataInfo().UserName;
                    break;
                case "FirmID":
                    value = CommonMemoryData.GetInstance().CurUserID;
                    break;
                case "InitRight":
                    value = firmInfo.InitCapital.ToString("n2");
                    break;
                case "CurrentCapital":
                    value = initFund.ToString("n2");
                    break;
                case "InOutFund":
                    value = firmInfo.InOutFund.ToString("n2");
                    break;
                case "CurDayFL":
                    // Outside trading time the floating P/L is shown as zero instead of the stored
                    // CurDayFL value.
                    if (ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.NonTradeTime)
                    {
                        value = "0.00";
                    }
                    else
                    {
                        value = firmInfo.CurDayFL.ToString("n2");
                    }
                    break;
                case "CurDayClsoePL":
                    value = firmInfo.CurDayTransferPL.ToString("n2");
                    break;
                case "RealMargin":
                    value = BizController.CalculateRealFund(initFund, realMargin, firmInfo.OrderFrozenFund, 0).ToString("n2");
                    break;
                case "CurDayFee":
                    // The stored fee is negated so the display shows it as a deduction, e.g. a fee
                    // of 12.5 shows as "-12.50".
                    value = (-firmInfo.CurDayFee).ToString("n2");
                    break;
                case "OccupyMargin":
                    value = occupyMargin.ToString("n2");
                    break;
                case "YesterdayDelayFee":
                    value = firmInfo.YesterdayDelayFee.ToString("n2");
                    break;
                case "OrderFrozenMargin":
                    value = firmInfo.OrderFrozenMargin.ToString("n2");
                    break;
                case "DeliveryMargin":
                    value = firmInfo.CurDayDeliveryMargin.ToString("n2");
                    break;
                case "OrderFrozenFee":
                    value = firmInfo.OrderFrozenFee.ToString("n2");
                    break;
                case "DeliveryFund":
                    value = firmInfo.DeliveryFunds.ToString("n2");
                    break;
                case "Risk":
                    // The "p2" format multiplies by 100, so a ratio of 0.1234 displays as about
                    // 12.34% (symbol placement follows the current culture).
                    double temp = BizController.CalculateFundRisk(initFund, 0, occupyMargin);
                    value = temp.ToString("p2");
                    break;
                case "AccountStatus":
                    // Status codes outside U, N, F and D leave the value empty.
                    switch (firmInfo.AccountStatus)
                    {
                        case "U":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus1");
                            break;
                        case "N":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus2");
                            break;
                        case "F":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus3");
                            break;
                        case "D":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus4");
                            break;
                    }
                    break;
                case "YesterdayDeliveryMargin":
                    value = firmInfo.YesterdayDeliveryMargin.ToString("n2");
                    break;
            }
            return value;
        }

        /// <summary>
        /// 获取交易商账户资金
        /// </summary>
        /// <param name="key"></param>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private string GetMemberFirmFund(string key, FirmInfoQueryResultVO firmInfo)
        {
            string value = string.Empty;
            double initFund = BizController.CalculateInitFund(firmInfo.InitBalanceFunds, realMargin, 0, 0, floatingPT);
            // The fund collection is reloaded on every call, and this call also refreshes
            // memberMinFunds, which UpDataFirmInfo later uses as the floor of its risk
            // denominator.
            firmFundsList = (List<FirmFundsCollectionVO>)FirmFundsCollectionHandle.GetFirmFundsCollection();

            // With no collection, every key gets an empty string, even keys that only read
            // firmInfo.
            if (firmFundsList == null)
            {
                return value;
            }

            if (firmFundsList.Count > 0)
            {
                // Only the first collection entry is used; keys that read it fall back to an empty
                // string when the list is empty.
                memberMinFunds = firmFundsList[0].MinComputeReserve;
            }
            switch (key)
            {
                case "FirmName":
                    value = ReactMemoryData.GetInstance().GetUserDataInfo().UserName;
                    break;
                case "FirmID":
                    value = CommonMemoryData.GetInstance().CurUserID;
                    break;
                case "InitRight":
                    value = firmInfo.InitCapital.ToString("n2");
                    break;
                case "RealMargin":
                    value = firmFundsList.Count > 0 ? firmFundsList[0].RiskMargin.ToString("n2") : string.Empty;
                    break;
                case "CurDayTransferPL":
                    value = firmInfo.InOutFund.ToString("n2");
                    break;
                case "MemberHoldPL":
                    value = firmFundsList.Count > 0 ? firmFundsList[0].PureFL.ToString("n2") : string.Empty;
                    break;
                case "CurDayClosePLMember":
                    value = firmInfo.CurDayTransferPL.ToString("n2");
                    break;
                case "CustomerTradeFL":
                    value = firmFundsList.Count > 0 ? firmFundsList[0].TradeFL.ToString("n2") : string.Empty;
                    break;
                case "CurDayFeeMember":
                    value = (-firmInfo.CurDayFee).ToString("n2");
                    break;
                case "DuiChongTradeFL":
                    value = firmFundsList.Count > 0 ? firmFundsList[0].DuiChongFL.ToString("n2") : string.Empty;
                    break;
                case "CurDayClosePLCustomer":
                    value = firmFundsList.Count > 0 ? firmFundsList[0].CustomerCurDayClosePL.ToString("n2") : string.Empty;
                    break;
                case "OccupyMargin":
                    value = BizController.CalculateHoldingFund(firmInfo.CurDayMargin, firmInfo.OrderFrozenFund, firmInfo.OtherFrozenFund).ToString("n2");
                    break;
                case "DeliveryMargin":
                    value = firmInfo.CurDayDeliveryMargin.ToString("n2");
                    break;
                case "DeliveryFund":
                    value = firmInfo.DeliveryFunds.ToString("n2");
                    break;
                case "YesterdayDeliveryMargin":
                    value = firmInfo.YesterdayDeliveryMargin.ToString("n2");
                    break;
                case "CurrentCapital":
                    value = initFund.ToString("n2");
                    break;
                case "AccountStatus":
                    // Member accounts also map status "C", which the client version does not
                    // handle.
                    switch (firmInfo.AccountStatus)
                    {
                        case "U":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus1");
                            break;
                        case "N":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus2");
                            break;
                        case "F":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus3");
                            break;
                        case "D":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus4");
                            break;
                        case "C":
                            value = ReaderResourceObject.GetResourceString("FirmInfoStatus5");
                            break;
                    }
                    break;
                case "DeductionDotDiff":
                    value = firmFundsList.Count > 0 ? firmFundsList[0].DeductionDotDiff.ToString("n2") : string.Empty;
                    break;
            }
            return value;
        }

        /// <summary>
        /// 更新账户信息（可动态更新部分）
        /// </summary>
        /// <param name="floatingPriceTotal">浮动盈亏</param>
        private void UpDataFirmInfo(double floatingPriceTotal)
        {
            // Re-entrancy guard: if a refresh is already running, this call is dropped rather than
            // queued.
            if (firmInfoF7Flag)
            {
                return;
            }
            firmInfoF7Flag = true;

            FirmInfoList = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();
            // Nothing to refresh until the label list exists, the firm info has loaded and the
            // firm ID label shows a value; the guard is released before returning.
            if (columnLabelList.Count == 0 || FirmInfoList == null || string.IsNullOrEmpty(labFirmIDFlagValue.Text))
            {
                firmInfoF7Flag = false;
                return;
            }
            try
            {
                //获取当前账户类型
                EIdentity currIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                //客户账户
                if (currIdentity == EIdentity.Client)
                {
                    // Client values are recomputed from FirmInfoList with the same formulas
                    // GetClientFirmFund uses, so only these five labels change and the rest keep
                    // their initial text.
                    double initFund = BizController.CalculateInitFund(FirmInfoList.InitBalanceFunds, realMargin, 0, 0, floatingPT);
                    double occupyMargin = BizController.CalculateHoldingFund(FirmInfoList.CurDayMargin, FirmInfoList.OrderFrozenFund, FirmInfoList.OtherFrozenFund);
                    double risk = BizController.CalculateFundRisk(initFund, 0, occupyMargin);
                    for (int i = 0; i < columnLabelList.Count; i++)
                    {
                        if (columnLabelList[i].Name == "CurDayFLText")
                        {
                            Color color1 = new Color();
                            // Color follows the sign: positive uses UpColor, zero EqualsColor and
                            // negative DownColor.
                            if (floatingPriceTotal > 0)
                            {
                                color1 = SysColors.UpColor;
                            }
                            else if (floatingPriceTotal == 0)
                            {
                                color1 = SysColors.EqualsColor;
                            }
                            else
                            {
                                color1 = SysColors.DownColor;
                            }
                            columnLabelList[i].ForeColor = color1;
                            // The "f2" format has no group separators, unlike the "n2" used for
                            // the other labels.
                            columnLabelList[i].Text = floatingPriceTotal.ToString("f2");
                        }
                        else if (columnLabelList[i].Name == "CurrentCapitalText")
                        {
                            columnLabelList[i].Text = initFund.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "RealMarginText")
                        {
                            columnLabelList[i].Text = BizController.CalculateRealFund(initFund, realMargin, FirmInfoList.OrderFrozenFund, 0).ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "OccupyMarginText")
                        {
                            columnLabelList[i].Text = occupyMargin.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "RiskText")
                        {
                            columnLabelList[i].Text = risk.ToString("p2");
                        }
                    }
                }
                if (currIdentity == EIdentity.Member)
                {
                    // Customer floating P/L is the negated customer order total, and the hedge
                    // figure adds the member's own P/L. For example, a total of 500 and
                    // floatingPriceTotal 200 give -500 and -300.
                    double customerTradeFloatingFL = -customerOrderFloatingTatol;
                    double memberHoldPL = floatingPriceTotal;
                    double duichongTradeFloatingFL = customerTradeFloatingFL + memberHoldPL;

                    double initRight = 0;
                    double curDayTransferPL = 0;
                    double curDayClosePLMember = 0;
                    double curDayFeeMember = 0;
                    double curDayClosePLCustomer = 0;
                    double occupyMargin = 0;
                    double transitFund = 0;
                    // The static member figures are parsed back from label text that
                    // GetMemberFirmFund filled with "n2" formatting; a label that is missing
                    // leaves its value at 0, and unparsable text throws into the catch below.
                    for (int i = 0; i < columnLabelList.Count; i++)
                    {
                        if (columnLabelList[i].Name == "InitRightText")
                        {
                            initRight = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        if (columnLabelList[i].Name == "CurDayTransferPLText")
                        {
                            curDayTransferPL = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        if (columnLabelList[i].Name == "CurDayClosePLMemberText")
                        {
                            curDayClosePLMember = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        if (columnLabelList[i].Name == "CurDayFeeMemberText")
                        {
                            curDayFeeMember = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        if (columnLabelList[i].Name == "CurDayClosePLCustomerText")
                        {
                            curDayClosePLCustomer = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        if (columnLabelList[i].Name == "OccupyMarginText")
                        {
                            occupyMargin = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        if (columnLabelList[i].Name == "TransitFundText")
                        {
                            transitFund = Convert.ToDouble(columnLabelList[i].Text);
                        }
                    }
                    double minRequire = memberMinFunds;
                    // The risk denominator is floored at the member minimum. For example,
                    // initRight 80,000 with a minimum of 100,000 divides by 100,000.
                    double initFund = initRight >= minRequire ? initRight : minRequire;
                    // An empty firmFundsList makes this index throw, which the catch logs.
                    double currentCapital = initRight + curDayTransferPL + curDayClosePLMember + curDayFeeMember + curDayClosePLCustomer + duichongTradeFloatingFL + FirmInfoList.YesterdayDeliveryMargin + FirmInfoList.DeliveryFunds + FirmInfoList.OtherChange - firmFundsList[0].DeductionDotDiff;

                    // Example: current capital 120,000, delivery margin 20,000 and initFund
                    // 100,000 give 1.0, shown as 100.00%. Because this is a double division, a
                    // zero initFund yields Infinity or NaN rather than an exception.
                    double risk = (currentCapital - FirmInfoList.CurDayDeliveryMargin) / initFund;

                    // Available margin is current capital minus occupied margin and today's
                    // delivery margin. This local is separate from the realMargin used in the
                    // client branch.
                    double realMargin = currentCapital - occupyMargin - FirmInfoList.CurDayDeliveryMargin;

                    for (int i = 0; i < columnLabelList.Count; i++)
                    {
                        if (columnLabelList[i].Name == "MemberHoldPLText")
                        {
                            // The color is chosen from the value rounded to two decimals, so
                            // -0.004 formats as "-0.00", parses to zero and gets EqualsColor
                            // instead of DownColor.
                            double temp = double.Parse(duichongTradeFloatingFL.ToString("n2"));
                            Color color1 = new Color();
                            if (temp > 0)
                            {
                                color1 = SysColors.UpColor;
                            }
                            else if (temp == 0)
                            {
                                color1 = SysColors.EqualsColor;
                            }
                            else
                            {
                                color1 = SysColors.DownColor;
                            }
                            columnLabelList[i].ForeColor = color1;
                            columnLabelList[i].Text = duichongTradeFloatingFL.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "DeductionDotDiffText")
                        {
                            columnLabelList[i].Text = firmFundsList[0].DeductionDotDiff.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "CurrentCapitalText")
                        {
                            columnLabelList[i].Text = currentCapital.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "CustomerTradeFLText")
                        {
                            double temp = double.Parse(customerTradeFloatingFL.ToString("n2"));
                            Color color1 = new Color();
                            if (temp > 0)
                            {
                                color1 = SysColors.UpColor;
                            }
                            else if (temp == 0)
                            {
                                color1 = SysColors.EqualsColor;
                            }
                            else
                            {
                                color1 = SysColors.DownColor;
                            }
                            columnLabelList[i].ForeColor = color1;
                            columnLabelList[i].Text = customerTradeFloatingFL.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "DuiChongTradeFLText")
                        {
                            //红色表示盈利，绿色表示亏损
                            double temp = double.Parse(memberHoldPL.ToString("n2"));
                            Color color1 = new Color();
                            if (temp > 0)
                            {
                                color1 = SysColors.UpColor;
                            }
                            else if (temp == 0)
                            {
                                color1 = SysColors.EqualsColor;
                            }
                            else
                            {
                                color1 = SysColors.DownColor;
                            }
                            columnLabelList[i].ForeColor = color1;
                            columnLabelList[i].Text = memberHoldPL.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "RiskText")
                        {
                            // Negative risk is shown as 0.00%, while the color below still uses
                            // the unclamped sign.
                            columnLabelList[i].Text = risk < 0 ? "0.00%" : risk.ToString("p2");
                            //红色表示盈利，绿色表示亏损
                            Color color1 = new Color();
                            if (risk > 0)
                            {
                                color1 = SysColors.UpColor;
                            }
                            else if (risk == 0)
                            {
                                color1 = SysColors.EqualsColor;
                            }
                            else
                            {
                                color1 = SysColors.DownColor;
                            }
                            labOrderFrozenFeeValue.ForeColor = color1;
                        }
                        else if (columnLabelList[i].Name == "RealMarginText")
                        {
                            columnLabelList[i].Text = realMargin.ToString("n2");
                        }
                    }
                }
                // The flag is cleared on success and again in finally, so an exception does not
                // leave refreshes blocked.
                firmInfoF7Flag = false;
            }
            catch (Exception al)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新F7账户信息数据出错，错误原因：" + al.Message);
            }
            finally
            {
                firmInfoF7Flag = false;
            }
        }

        /// <summary>
        /// 初始化商品信息
        /// </summary>
        private void InitCommodityInfoColumnInfo()
        {
            // Only the panel list is cleared here; the label and item lists are appended to below.
            commoditypnlList.Clear();
            DataGridViewHandle.SetScrollVStyle(pnlCommodityControl);
            DataGridViewHandle.SetScrollHStyle(pnlCommodityControl);

            string[] tmpPropertyList = null;
            // The column set comes from a different INI file and section for clients and members.
            // For any other identity tmpPropertyList stays null and the foreach throws.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Client)
            {
                commodityInfoIniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ReactModule/Config/ReactItems/"), "ReactCommodityInfo.ini"));
                // The INI value is a semicolon-separated list of property keys. Each key becomes a
                // panel name, a label name and a resource lookup.
                tmpPropertyList = commodityInfoIniFile.IniReadValue("CommodityInfo", "CommodityInfo").Split(new char[] { ';' });
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                commodityInfoIniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ReactModule/Config/ReactItems/"), "ReactCommodityInfoMember.ini"));
                tmpPropertyList = commodityInfoIniFile.IniReadValue("CommodityInfoMember", "CommodityInfoMember").Split(new char[] { ';' });
            }

            foreach (string s in tmpPropertyList)
            {
                // ID and name are shown in their own labels, so they get no panel in the grid.
                if (s != "CommodityID" && s != "CommodityName")
                {
                    commodityItemList.Add(s);
                    commodityInfoTextList.Add(ReaderResourceObject.GetResourceString(s));
                    MyPanel tmpPanel = new MyPanel();
                    tmpPanel.Name = s;
                    tmpPanel.Size = new Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);
                    // Two labels are added per panel, caption first and the "0.00" value
                    // placeholder second, which keeps the 2i and 2i+1 pairing that the layout and
                    // fill loops rely on.
                    commoditycolumnLabelList.Add(AddLabel(tmpPanel, s, ReaderResourceObject.GetResourceString(s)));
                    commoditycolumnLabelList.Add(AddLabel(tmpPanel, s, "0.00"));
                    commoditypnlList.Add(tmpPanel);
                    pnlCommodityControl.Controls.Add(tmpPanel);
                }
            }
            // The container takes its configured bounds before the children are laid out, because
            // wrapping compares against the configured container width.
            SetCommodityControl(pnlCommodityControl);
            AddCommodityControl();
        }

        /// <summary>
        /// 动态添加公式控件
        /// </summary>
        private void AddCommodityControl()
        {
            // With no labels there is nothing to position; otherwise every panel is assumed to
            // have a caption and value pair.
            if (commoditycolumnLabelList == null || commoditycolumnLabelList.Count <= 0)
            {
                return;
            }
            int x = 0;
            int y = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Y;
            int width = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width;
            int height = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height;
            // Current scroll offsets are subtracted from each location because child positions in
            // a scrolled panel are relative to the visible area.
            int horizontalValue = pnlCommodityControl.HorizontalScroll.Value;
            int verticalValue = pnlCommodityControl.VerticalScroll.Value;
            for (int i = 0; i < commoditypnlList.Count; i++)
            {
                // Flow layout with wrapping. For example, a cell width of 150, a horizontal gap of
                // 10 and a container width of 500 place cells at x 0, 160 and 320; at x 480,
                // 480+150 exceeds 500, so the next cell wraps to x 0.
                if (x + width >= ControlsRectangle["CommodityInfo"]["pnlCommodityControl"].Width)
                {
                    x = 0;
                    // The next row starts one cell height plus the configured vertical gap lower.
                    y = y + height + ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Y;
                }
                commoditypnlList[i].Location = new Point(x - horizontalValue, y - verticalValue);
                SetLabelPosition(commoditypnlList[i], commoditycolumnLabelList[2 * i], commoditycolumnLabelList[2 * i + 1]);
                x += width + ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].X;
            }
        }

        /// <summary>
        /// Label位置
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetLabelPosition(Panel pnl, Label key, Label value)
        {
            // Text is measured with the same font AddLabel assigns, so the centering matches what
            // is drawn.
            Graphics g = this.CreateGraphics();
            SizeF size1 = g.MeasureString(key.Text, ReactFont.SixTeenFont);
            SizeF size2 = g.MeasureString(value.Text, ReactFont.SixTeenFont);
            int tmpMargin = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].X;
            // The caption and value are centered horizontally and stacked around the vertical
            // midpoint with a gap of tmpMargin. For example, panel height 60, text heights 20 and
            // gap 10 put the caption at y 5 and the value at y 35.
            key.Location = new Point((int)(pnl.Width - size1.Width) / 2, (int)(pnl.Height / 2 - (size1.Height + tmpMargin + size2.Height) / 2f));
            value.Location = new Point((int)((pnl.Width - size2.Width) / 2f), pnl.Height / 2 + tmpMargin / 2);
        }

        /// <summary>
        /// 动态添加Label
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private Label AddLabel(MyPanel pnl, string name, string text)
        {
            // The panel is restyled on every call, so its first label also sets its border and
            // background.
            pnl.BorderColor = SysColors.TextBoxBorderColor;
            pnl.BackColor = SysColors.PanelBackColor;
            Label label = new Label();
            label.AutoSize = true;
            label.Font = ReactFont.SixTeenFont;
            label.Name = name;
            label.Text = text;
            // The label copies the panel background so it blends into the cell.
            label.BackColor = pnl.BackColor;
            label.ForeColor = SysColors.ForeColor;
            pnl.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// 设置配置文件配置的控件属性
        /// </summary>
        /// <param name="control">控件</param>
        private void SetCommodityControl(Control control)
        {
            // Controls with no configured entry under "CommodityInfo" keep their current bounds.
            if (ControlsRectangle.ContainsKey("CommodityInfo"))
            {
                if (ControlsRectangle["CommodityInfo"].ContainsKey(control.Name))
                {
                    control.Location = new Point(ControlsRectangle["CommodityInfo"][control.Name].X, ControlsRectangle["CommodityInfo"][control.Name].Y);
                    control.Size = new Size(ControlsRectangle["CommodityInfo"][control.Name].Width, ControlsRectangle["CommodityInfo"][control.Name].Height);
                }
            }
        }

        /// <summary>
        /// 初始化商品信息cbo
        /// </summary>
        private void InitCommodityInfoCbo()
        {
            // Items are cleared first so repeated calls don't duplicate names.
            cboCommodityNameF8.Items.Clear();

            Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection == null || commodityCollection.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<string, CommodityCollectionVO> kvp in commodityCollection)
            {
                // Names are added once each, even if several commodities share a name.
                if (!cboCommodityNameF8.Items.Contains(kvp.Value.CommodityName))
                {
                    cboCommodityNameF8.Items.Add(kvp.Value.CommodityName);
                }
            }
            // The collection is non-empty here, so index 0 exists. Setting the index raises
            // SelectedIndexChanged when it changes, which refreshes the grid.
            cboCommodityNameF8.SelectedIndex = 0;
        }

        /// <summary>
        /// 控件商品名称选择下拉框选择改变
        /// </summary>
        /// <param name="sender">选择下拉框</param>
        /// <param name="e">事件</param>
        private void cboCommodityNameF8_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CommodityInfoList is filled by FillCommodityInfo; until the query returns, a
            // selection change does nothing.
            if (CommodityInfoList == null || CommodityInfoList.Count == 0)
            {
                return;
            }
            CommodityCollectionVO commodityFund = new CommodityCollectionVO();

            try
            {
                bool isNullCommodityVO = false;
                // The first commodity whose name matches the combo text is used; with no match the
                // method returns before relayout.
                for (int j = 0; j < CommodityInfoList.Count; j++)
                {
                    if (cboCommodityNameF8.Text.Equals(CommodityInfoList[j].CommodityName))
                    {
                        isNullCommodityVO = true;
                        commodityFund = CommodityInfoList[j];
                        break;
                    }
                }
                if (!isNullCommodityVO)
                {
                    return;
                }

                CommodityFlagIDValue = GetFirmFundInfo("CommodityID", commodityFund);
                if (CommodityFlagIDValue.Length > 5)
                {
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue.Substring(0, 5) + "...";
                }
                else
                {
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue;
                }
                labCommodityFlagNameValue.Text = GetFirmFundInfo("CommodityName", commodityFund);

                // The delay-fee panels and labels from the previous selection are removed before
                // being rebuilt, so they don't pile up. Stepping j back rechecks the item that
                // shifted into the removed slot.
                for (int j = 0; j < commoditycolumnLabelList.Count; j++)
                {
                    if (commoditycolumnLabelList[j].Name == "DelayFeeCoefficient" || commoditycolumnLabelList[j].Name == "DelayFeeAlgr")
                    {
                        commoditycolumnLabelList.Remove(commoditycolumnLabelList[j]);
                        j--;
                    }
                }
                for (int j = 0; j < commoditypnlList.Count; j++)
                {
                    if (commoditypnlList[j].Name == "DelayFeeCoefficient" || commoditypnlList[j].Name == "DelayFeeAlgr")
                    {
                        commoditypnlList.Remove(commoditypnlList[j]);
                        j--;
                    }
                }
                for (int j = 0; j < pnlCommodityControl.Controls.Count; j++)
                {
                    if (pnlCommodityControl.Controls[j] is MyPanel)
                    {
                        if (pnlCommodityControl.Controls[j].Name == "DelayFeeCoefficient" || pnlCommodityControl.Controls[j].Name == "DelayFeeAlgr")
                        {
                            pnlCommodityControl.Controls.Remove(pnlCommodityControl.Controls[j]);
                            j -= 3;
                        }
                    }
                }
                // Only value labels (odd indices) are filled, using the caption label's name as
                // the key. The delay-fee labels are not filled here because they were just removed
                // and are re-added with their own values.
                for (int j = 0; j < commoditycolumnLabelList.Count; j += 2)
                {
                    commoditycolumnLabelList[j + 1].Text = GetFirmFundInfo(commoditycolumnLabelList[j].Name, commodityFund);
                }
                // The rebuilt delay-fee panels are appended at the end, so they always take the
                // last grid cells.
                AddDefaultCoefficient(commodityFund);
                AddCoefficient(commodityFund);
            }
            catch (Exception) { }
            AddCommodityControl();
        }

        /// <summary>
        /// 查询商品信息服务
        /// </summary>
        private void QueryCommodityInfo()
        {
            // The query runs asynchronously, and its result arrives through
            // FillCommodityInfoCallback.
            WaitCallback call = new WaitCallback(FillCommodityInfoCallback);
            // The condition object is left at its defaults, with no filter fields set.
            CommodityInfoQueryConditionVO conditionVO = new CommodityInfoQueryConditionVO();
            // The query service is created lazily once and reused on later queries.
            if (commodityInfoQueryService == null)
            {
                commodityInfoQueryService = new CommodityInfoQueryService();
            }
            try
            {
                // Only errors raised while starting the query are caught here; errors inside the
                // callback are handled by FillCommodityInfo.
                commodityInfoQueryService.QueryCommodityByAsync(conditionVO, call);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询商品信息出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 回调函数，将处理函数放到主线程中处理
        /// </summary>
        /// <param name="o"></param>
        private void FillCommodityInfoCallback(object o)
        {
            SendOrPostCallback call = new SendOrPostCallback(FillCommodityInfo);
            // Send marshals synchronously onto the form's synchronization context, so
            // FillCommodityInfo touches controls on the UI thread and the calling thread waits
            // until it finishes.
            this.synchronizationContest.Send(call, o);
        }

        /// <summary>
        /// 将查询出来的信息填充到panel
        /// </summary>
        public void FillCommodityInfo(object o)
        {
            try
            {
                // The result is kept for later combo changes. A payload that is not a
                // List<CommodityCollectionVO> throws InvalidCastException, which is logged below.
                CommodityInfoList = (List<CommodityCollectionVO>)o;

                // An empty result or no name match returns from inside try, which also skips the
                // relayout at the end.
                if (CommodityInfoList == null || CommodityInfoList.Count == 0)
                {
                    return;
                }
                CommodityCollectionVO commodityFund = new CommodityCollectionVO();

                bool isNullCommodityVO = false;
                for (int j = 0; j < CommodityInfoList.Count; j++)
                {
                    if (cboCommodityNameF8.Text.Equals(CommodityInfoList[j].CommodityName))
                    {
                        isNullCommodityVO = true;
                        commodityFund = CommodityInfoList[j];
                        break;
                    }
                }
                if (!isNullCommodityVO)
                {
                    return;
                }

                // Stale delay-fee labels and panels are removed in the same way as in the combo
                // handler, so repeated query results don't duplicate them.
                for (int j = 0; j < commoditycolumnLabelList.Count; j++)
                {
                    if (commoditycolumnLabelList[j].Name == "DelayFeeCoefficient" || commoditycolumnLabelList[j].Name == "DelayFeeAlgr")
                    {
                        commoditycolumnLabelList.Remove(commoditycolumnLabelList[j]);
                        j--;
                    }
                }
                for (int j = 0; j < commoditypnlList.Count; j++)
                {
                    if (commoditypnlList[j].Name == "DelayFeeCoefficient" || commoditypnlList[j].Name == "DelayFeeAlgr")
                    {
                        commoditypnlList.Remove(commoditypnlList[j]);
                        j--;
                    }
                }
                for (int j = 0; j < pnlCommodityControl.Controls.Count; j++)
                {
                    if (pnlCommodityControl.Controls[j] is MyPanel)
                    {
                        if (pnlCommodityControl.Controls[j].Name == "DelayFeeCoefficient" || pnlCommodityControl.Controls[j].Name == "DelayFeeAlgr")
                        {
                            pnlCommodityControl.Controls.Remove(pnlCommodityControl.Controls[j]);
                            j -= 3;
                        }
                    }
                }

                // Unlike the combo handler, the ID and name labels are set after the stale panels
                // are removed; the outcome is the same.
                CommodityFlagIDValue = GetFirmFundInfo("CommodityID", commodityFund);
                if (CommodityFlagIDValue.Length > 5)
                {
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue.Substring(0, 5) + "...";
                }
                else
                {
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue;
                }
                labCommodityFlagNameValue.Text = GetFirmFundInfo("CommodityName", commodityFund);
                for (int j = 0; j < commoditycolumnLabelList.Count; j += 2)
                {
                    commoditycolumnLabelList[j + 1].Text = GetFirmFundInfo(commoditycolumnLabelList[j].Name, commodityFund);
                }
                AddDefaultCoefficient(commodityFund);
                AddCoefficient(commodityFund);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充F8商品信息datagridview出错，错误原因：" + ex.Message);
            }
            // The layout runs after both success and a logged exception, so the grid reflects
            // whatever panels exist.
            AddCommodityControl();
        }

        /// <summary>
        /// 添加默认延期补偿费系数
        /// </summary>
        /// <param name="commodityVO"></param>
        private void AddDefaultCoefficient(CommodityCollectionVO commodityVO)
        {
            // Two extra cells are appended in the same caption/value pairing as the INI columns:
            // the algorithm first, then the coefficient.
            MyPanel tmpPanel1 = new MyPanel();
            tmpPanel1.Name = "DelayFeeAlgr";
            tmpPanel1.Size = new Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);
            commoditycolumnLabelList.Add(AddLabel(tmpPanel1, "DelayFeeAlgr", ReaderResourceObject.GetResourceString("DelayFeeAlgr")));
            // The algorithm's display text is looked up under a resource key built from "Feealgr"
            // plus the commodity's DefaultDelayFeeAlgr value.
            string s = ReaderResourceObject.GetResourceString(string.Format("Feealgr{0}", commodityVO.DefaultDelayFeeAlgr.ToString()));
            commoditycolumnLabelList.Add(AddLabel(tmpPanel1, "DelayFeeAlgr", s));
            commoditypnlList.Add(tmpPanel1);
            pnlCommodityControl.Controls.Add(tmpPanel1);

            MyPanel tmpPanel2 = new MyPanel();
            tmpPanel2.Name = "DelayFeeCoefficient";
            tmpPanel2.Size = new Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);
            commoditycolumnLabelList.Add(AddLabel(tmpPanel2, "DelayFeeCoefficient", ReaderResourceObject.GetResourceString("DelayFeeCoefficient")));
            // The coefficient is shown with the default ToString formatting, not the "n2" used for
            // fund values.
            commoditycolumnLabelList.Add(AddLabel(tmpPanel2, "DelayFeeCoefficient", commodityVO.DefaultDelayFeeValue.ToString()));
            commoditypnlList.Add(tmpPanel2);
            pnlCommodityControl.Controls.Add(tmpPanel2);
        }

        #endregion
    }
}
