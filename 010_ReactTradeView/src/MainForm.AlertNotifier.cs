/*
 * Checks each saved alert against live quotes and on-screen account figures, and raises a notice
 * when its condition holds. AlertNotifier loads the user's alert rows from an XML file and keeps
 * those whose time window holds the server time. It sends each one either to the quote comparison
 * or to AlertTypeOfOther / AlertTypeOfOtherMember, which compare label text. A match sets the
 * shared fields currentValue, alertMessage and alertCurrentRow and then calls AlertHandle.
 * AlertHandle limits repeats, stamps the trigger time into the grid and the XML, and calls
 * AlertShowMessage, which writes the message file, shows or rebinds the popup and may play a
 * sound.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using ReactService;
using ReactService.Enum;
using ReactService.Handle;

using ReactTradeView.Library;
using SYSCommon;
using ReactProtocol;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactTradeView
{
    public partial class MainForm : Form
    {
        private void AlertNotifier(object o)
        {
            try
            {

                // With no rows in the alert grid there is nothing to check. The same grid's row
                // count later decides when alertRowid wraps back to 1.
                if (this.dgvAlertInfo.Rows.Count == 0)
                {
                    return;
                }

                // identityType decides which quote dictionary is used: Client reads
                // CommDataCollection and Member reads the member collection. Any other identity
                // leaves both null and skips the null guards.
                EIdentity identityType = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // These first references only serve the null checks below. The dictionaries
                // actually used in the loop are fetched again further down.
                Dictionary<string, CommDataCollectionVO> commDataCollection = null;
                Dictionary<string, CommDataMemberCollectionVO> commDataMemberCollection = null;
                if (identityType == EIdentity.Client)
                {
                    commDataCollection = CommDataCollectionHandle.GetCommDataCollection();
                }
                else if (identityType == EIdentity.Member)
                {
                    commDataMemberCollection = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                }

                // The checks run under HQCommDataLock, the same lock taken when the dictionaries
                // are fetched again. A missing quote dictionary ends the whole pass before the
                // alert file is read.
                lock (HQCommDataLock)
                {
                    if (identityType == EIdentity.Client)
                    {
                        if (commDataCollection == null)
                        {
                            return;
                        }
                    }
                    else if (identityType == EIdentity.Member && commDataMemberCollection == null)
                    {
                        return;
                    }
                }

                // The commodity dictionary supplies CommodityName for price messages. Without it
                // no alert of any type is checked in this pass.
                if (CommodityCollectionHandle.GetCommodityCollection() == null)
                {
                    return;
                }

                // serverTime and dateTime are fields that AlertHandle and AlertUpdateTriggedTime
                // read later. Under a long time pattern such as H:mm:ss, 9:05:03 yields 7
                // characters and becomes "09:05:03", matching the 8-character times cut from
                // AlertValidPeriod.
                serverTime = ReactMemoryData.GetInstance().ReactServerTime.ToLongTimeString();

                if (serverTime.Length == 7)
                {
                    serverTime = "0" + serverTime;
                }
                // dateTime joins the short date and the padded time. It is the value written as
                // TriggedTime into the grid, the alert XML and the popup message file.
                dateTime = ReactMemoryData.GetInstance().ReactServerTime.ToShortDateString() + " " + serverTime;


                // The per-user alert file path is the current user ID followed by "alert.xml". The
                // same path is then opened as alertView, which AlertUpdateTriggedTime uses to
                // write trigger times back.
                createXml = new XmlFileHandle();
                createXml.CreateFile("ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml");
                alertView = new UtilFile.XML.XmlDataSet("ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml");
                // rowCount counts rows in this table's order and is passed on as the dgvAlertInfo
                // row index. The loop therefore relies on the table and the grid listing alerts in
                // the same order.
                DataTable dtbAlert = alertView.GetDataViewByXml("", "AlertID").ToTable();
                int rowCount = 0;

                Dictionary<string, CommDataCollectionVO> commDataCol = null;
                Dictionary<string, CommDataMemberCollectionVO> commDataMemberCol = null;

                // The references taken here stay in use for the whole loop. Only the dictionary
                // matching the identity is fetched; the other stays null.
                lock (HQCommDataLock)
                {
                    if (identityType == EIdentity.Client)
                    {
                        commDataCol = CommDataCollectionHandle.GetCommDataCollection();
                    }
                    else if (identityType == EIdentity.Member)
                    {
                        commDataMemberCol = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    }
                }

                if (identityType == EIdentity.Client)
                {
                    if (commDataCol == null)
                    {
                        return;
                    }
                }
                else if (identityType == EIdentity.Member && commDataMemberCol == null)
                {
                    return;
                }

                foreach (DataRow dr in dtbAlert.Rows)
                {

                    // AlertValidPeriod holds a start time in characters 0–7 and an end time in
                    // characters 10–17. A shorter value makes Substring throw, and the outer catch
                    // then ends the pass for all remaining rows.
                    string startTime = dr["AlertValidPeriod"].ToString().Substring(0, 8);
                    string endTime = dr["AlertValidPeriod"].ToString().Substring(10, 8);

                    // Converting a time-only string gives today's date with that time, so the
                    // window test compares times of day. For example, server 10:15:00 lies inside
                    // 09:00:00 to 15:30:00. A window such as 22:00:00 to 02:00:00 never matches,
                    // since no time is both after the start and before the end.
                    DateTime serverTime2 = Convert.ToDateTime(serverTime);
                    DateTime startTime2 = Convert.ToDateTime(dr["AlertValidPeriod"].ToString().Substring(0, 8));
                    DateTime endTime2 = Convert.ToDateTime(dr["AlertValidPeriod"].ToString().Substring(10, 8));


                    // Both ends of the window count as inside. IsValid must be exactly "Y"; any
                    // other value skips the row.
                    if (DateTime.Compare(serverTime2, startTime2) >= 0 && DateTime.Compare(serverTime2, endTime2) <= 0 && dr["IsValid"].ToString() == "Y")
                    {
                        // This field must be set before dispatch, because AlertHandle,
                        // AlertShowMessage and the AlertTypeOfOther methods all read the current
                        // row from it rather than from a parameter.
                        alertCurrentRow = dr;
                        #region 预警设置对应行
                        // The threshold stays a string. Greater/less comparisons convert it with
                        // StrToDecimal, and so do the price equal cases, but the account equal
                        // cases compare the raw strings.
                        string YuJingFZ = dr["AlertThreshold"].ToString();
                        Dictionary<string, CommodityCollectionVO> cmdDic = CommodityCollectionHandle.GetCommodityCollection();

                        // AlertType "0" compares the price of the commodity named in AlertOption.
                        // Types "1" to "3" compare account labels, through the member variant when
                        // IdentityType parses to 1. Type "4" always goes to AlertTypeOfOther with
                        // selector 3.
                        switch (dr["AlertType"].ToString())
                        {
                            case "0":
                                if (identityType == EIdentity.Client)
                                {
                                    // Before any quote is read, the commodity must exist both in
                                    // the commodity list and in the quote dictionary. Otherwise the
                                    // alert is skipped, and rowCount still advances below.
                                    if (cmdDic == null || !cmdDic.ContainsKey(dr["AlertOption"].ToString()))
                                    {
                                        break;
                                    }
                                    if (commDataCol == null || !commDataCol.ContainsKey(dr["AlertOption"].ToString()))
                                    {
                                        break;
                                    }
                                }
                                else if (identityType == EIdentity.Member && (cmdDic == null || !cmdDic.ContainsKey(dr["AlertOption"].ToString()) || commDataMemberCol == null || !commDataMemberCol.ContainsKey(dr["AlertOption"].ToString())))
                                {
                                    break;
                                }

                                // Conditions "0", "1" and "2" test the buy price for greater,
                                // equal and less than the threshold, and "3" to "5" do the same
                                // with the sell price. For example, with threshold "3500", a
                                // BuyPrice of 3501.5 and condition "0", the message becomes the
                                // commodity name plus 买价大于3500 and AlertHandle(rowCount) runs.
                                switch (dr["AlertCondition"].ToString())
                                {
                                    case "0":
                                        if (identityType == EIdentity.Client)
                                        {
                                            // Both sides go through StrToDecimal, so the price is
                                            // compared as a decimal built from its ToString text.
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataCol[dr["AlertOption"].ToString()].BuyPrice.ToString()) > UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                // currentValue and alertMessage must be set before
                                                // AlertHandle, since WriteMessage reads them when
                                                // the popup is written.
                                                currentValue = commDataCol[dr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "买价大于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        else
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataMemberCol[dr["AlertOption"].ToString()].BuyPrice.ToString()) > UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataMemberCol[dr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "买价大于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        break;
                                    case "1":
                                        if (identityType == EIdentity.Client)
                                        {
                                            // The equal test is on decimals, so a threshold "3500"
                                            // equals a price whose text is 3500.00.
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataCol[dr["AlertOption"].ToString()].BuyPrice.ToString()) == UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataCol[dr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "买价等于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        else if (identityType == EIdentity.Member)
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataMemberCol[dr["AlertOption"].ToString()].BuyPrice.ToString()) == UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataMemberCol[dr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "买价等于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        break;
                                    case "2":
                                        if (identityType == EIdentity.Client)
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataCol[dr["AlertOption"].ToString()].BuyPrice.ToString()) < UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataCol[dr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "买价小于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        else if (identityType == EIdentity.Member)
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataMemberCol[dr["AlertOption"].ToString()].BuyPrice.ToString()) < UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataMemberCol[dr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "买价小于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        break;
                                    case "3":
                                        if (identityType == EIdentity.Client)
                                        {
                                            // The sell-price cases mirror the buy-price ones,
                                            // reading SellPrice and using 卖价 in the message.
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataCol[dr["AlertOption"].ToString()].SellPrice.ToString()) > UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataCol[dr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "卖价大于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        else
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataMemberCol[dr["AlertOption"].ToString()].SellPrice.ToString()) > UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataMemberCol[dr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "卖价大于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        break;
                                    case "4":
                                        if (identityType == EIdentity.Client)
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataCol[dr["AlertOption"].ToString()].SellPrice.ToString()) == UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataCol[dr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "卖价等于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        else
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataMemberCol[dr["AlertOption"].ToString()].SellPrice.ToString()) == UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataMemberCol[dr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "卖价等于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        break;
                                    case "5":
                                        if (identityType == EIdentity.Client)
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataCol[dr["AlertOption"].ToString()].SellPrice.ToString()) < UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataCol[dr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "卖价小于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        else
                                        {
                                            if (UtilCommon.ConvertType.StrToDecimal(commDataMemberCol[dr["AlertOption"].ToString()].SellPrice.ToString()) < UtilCommon.ConvertType.StrToDecimal(YuJingFZ))
                                            {
                                                currentValue = commDataMemberCol[dr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = cmdDic[dr["AlertOption"].ToString()].CommodityName + "卖价小于" + YuJingFZ.ToString();
                                                AlertHandle(rowCount);
                                            }
                                        }
                                        break;
                                }
                                break;
                            case "1":
                                // The identity is read again here and compared with the number 1.
                                // It decides whether member label names are passed or
                                // AlertTypeOfOther's numeric selector is used.
                                if (UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                                {
                                    AlertTypeOfOtherMember("RiskText", YuJingFZ, rowCount);
                                }
                                else
                                {
                                    AlertTypeOfOther(YuJingFZ, rowCount, 0);

                                }
                                break;
                            case "2":
                                if (UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                                {
                                    AlertTypeOfOtherMember("RealMarginText", YuJingFZ, rowCount);
                                }
                                else
                                {
                                    AlertTypeOfOther(YuJingFZ, rowCount, 1);

                                }
                                break;
                            case "3":
                                if (UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                                {
                                    AlertTypeOfOtherMember("MemberHoldPLText", YuJingFZ, rowCount);
                                }
                                else
                                {
                                    AlertTypeOfOther(YuJingFZ, rowCount, 2);

                                }
                                break;
                            case "4":
                                // Alert type "4" uses the same path for every identity, reading
                                // labCurDayFLValue through selector 3.
                                AlertTypeOfOther(YuJingFZ, rowCount, 3);
                                break;
                        }
                        #endregion
                    }
                    // rowCount advances for every row, also for rows outside their window, invalid
                    // or skipped, so it stays equal to the row's position. alertRowid becomes the
                    // one-based position of the next row and wraps to 1 after the last. With 3
                    // grid rows it goes 2, 3, 1, so during row i (counting from 0) alertRowid − 1
                    // equals i, which WriteMessage relies on.
                    rowCount++;
                    if (rowCount >= dgvAlertInfo.Rows.Count)
                    {
                        alertRowid = 1;
                    }
                    else
                    {
                        alertRowid = rowCount + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass and is logged with its message, so alerts
                // after the failing row are not checked until the next call.
                ReactMemoryData.GetInstance().ReactLogger.Error("取实时数据查看预警是否启用出错，错误原因：" + ex.Message);
            }
        }


        /// <summary>
        /// Throttles repeats of the current alert (alertCurrentRow) and shows it when allowed.
        /// alertRowID is the zero-based grid row that receives the new trigger time. alertCount is
        /// one field shared by all alerts, not a per-row counter.
        /// </summary>
        private void AlertHandle(int alertRowID)
        {
            try
            {
                string repateCount = alertCurrentRow["RepeatCount"].ToString();
                // Eight interval choices come from resources. LimitPeriod picks one by index 0–7,
                // and the chosen text is parsed as a number of seconds. An index outside 0–7
                // throws and is logged by the catch.
                string[] intervals = new string[]
                {
                    ReaderResourceObject.GetResourceString("AlertInterval1"),
                    ReaderResourceObject.GetResourceString("AlertInterval2"),
                    ReaderResourceObject.GetResourceString("AlertInterval3"),
                    ReaderResourceObject.GetResourceString("AlertInterval4"),
                    ReaderResourceObject.GetResourceString("AlertInterval5"),
                    ReaderResourceObject.GetResourceString("AlertInterval6"),
                    ReaderResourceObject.GetResourceString("AlertInterval7"),
                    ReaderResourceObject.GetResourceString("AlertInterval8")
                };
                string repateInter = intervals[UtilCommon.ConvertType.StrToShort(alertCurrentRow["LimitPeriod"].ToString())].ToString();
                string triggedTime = alertCurrentRow["TriggedTime"].ToString();
                // An empty TriggedTime means the alert never fired. It fires at once, the count
                // goes up and the time is stamped.
                if (triggedTime == "")
                {
                    alertCount += 1;
                    AlertUpdateTriggedTime(alertRowID);
                    AlertShowMessage();
                }
                else
                {
                    string DTime;
                    // The next free time is the last trigger plus the interval, cut to hh:mm:ss.
                    // For example, last trigger 10:00:00 with a 60-second interval gives 10:01:00,
                    // and server time 10:01:30 is at or past it.
                    DateTime dt = Convert.ToDateTime(triggedTime);
                    dt = dt.AddSeconds(UtilCommon.ConvertType.StrToShort(repateInter));
                    DTime = dt.TimeOfDay.ToString().Substring(0, 8);
                    if (DateTime.Compare(Convert.ToDateTime(serverTime), Convert.ToDateTime(DTime)) >= 0)
                    {
                        // Once the interval has passed, the shared count restarts at 1 and the
                        // alert fires.
                        alertCount = 0;
                        alertCount += 1;
                        AlertUpdateTriggedTime(alertRowID);
                        AlertShowMessage();
                    }
                    else if (alertCount < UtilCommon.ConvertType.StrToShort(repateCount))
                    {
                        alertCount += 1;
                        AlertUpdateTriggedTime(alertRowID);
                        AlertShowMessage();
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("预警处理出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Writes dateTime into the TriggedTime cell of grid row alertRowID. It then writes the
        /// same value to the XML row whose AlertID matches alertCurrentRow.
        /// </summary>
        private void AlertUpdateTriggedTime(int alertRowID)
        {
            try
            {
                dgvAlertInfo.Rows[alertRowID].Cells["TriggedTime"].Value = dateTime;
                // UpdateXmlRow returning false makes a modal message box appear. The grid cell has
                // already been changed by then.
                if (alertView.UpdateXmlRow(new string[] { "TriggedTime" }, new string[] { dateTime }, "AlertID", alertCurrentRow["AlertID"].ToString()) == false)
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox messageBox = new OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox(ReaderResourceObject.GetResourceString("ReminderMessage"), ReaderResourceObject.GetResourceString("UpdateTriggedTimeError"), (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                    messageBox.ShowDialog();
                    messageBox.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a row index outside the grid, are logged and the trigger
                // time may stay unchanged.
                ReactMemoryData.GetInstance().ReactLogger.Error("更新最近触发时间出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 处理预警类型为会员，品资比例及杠杆率的预警
        /// </summary>
        /// <param name="strLableName">标签名称</param>
        /// <param name="YuJingFZ">预警阀值</param>
        /// <param name="alertRowID">预警行ID</param>
        private void AlertTypeOfOtherMember(string strLableName, string YuJingFZ, int alertRowID)
        {
            // The label name selects which on-screen value is compared: RiskText reads
            // labOrderFrozenFeeValue, RealMarginText labCurDayMarginValue and MemberHoldPLText
            // labCurRealFundValue. Any other name leaves alertTemp empty.
            try
            {
                string alertTemp = string.Empty;
                if (strLableName.Equals("RiskText"))
                {
                    alertTemp = labOrderFrozenFeeValue.Text;
                }
                else if (strLableName.Equals("RealMarginText"))
                {
                    alertTemp = labCurDayMarginValue.Text;
                }
                else if (strLableName.Equals("MemberHoldPLText"))
                {
                    alertTemp = labCurRealFundValue.Text;
                }
                if (alertTemp != null)
                {
                    // A percent sign after at least one character is cut off, so "12.5%" becomes
                    // "12.5". Text without one is used as is.
                    if (alertTemp.IndexOf("%") > 0)
                    {
                        alertTemp = alertTemp.Substring(0, alertTemp.IndexOf("%"));
                    }
                    // Condition "0" fires when the value exceeds the threshold and "2" when it is
                    // below. Condition "1" needs the two strings to be identical, so "12.5" does
                    // not equal "12.50".
                    switch (alertCurrentRow["AlertCondition"].ToString())
                    {
                        case "0":
                            if (UtilCommon.ConvertType.StrToDecimal(YuJingFZ) < UtilCommon.ConvertType.StrToDecimal(alertTemp))
                            {
                                currentValue = alertTemp;
                                // The message starts with the AlertOption text shown in the grid
                                // row, not with a commodity name.
                                alertMessage = this.dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "大于" + YuJingFZ.ToString();
                                AlertHandle(alertRowID);
                            }
                            break;
                        case "1":
                            if (YuJingFZ.Equals(alertTemp))
                            {
                                currentValue = alertTemp;
                                alertMessage = this.dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "等于" + YuJingFZ.ToString();
                                AlertHandle(alertRowID);
                            }
                            break;
                        case "2":
                            if (UtilCommon.ConvertType.StrToDecimal(YuJingFZ) > UtilCommon.ConvertType.StrToDecimal(alertTemp))
                            {
                                currentValue = alertTemp;
                                alertMessage = this.dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "小于" + YuJingFZ.ToString();
                                AlertHandle(alertRowID);
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 处理预警类型为会员或者保证金使用的预警
        /// </summary>
        /// <param name="YuJingFZ">预警阀值</param>
        /// <param name="alertRowID">预警行ID</param>
        /// <param name="alert">预警类型</param>
        private void AlertTypeOfOther(string YuJingFZ, int alertRowID, int alert)
        {
            // Selector 0 reads the fund-risk label, 1 the current-capital label, 2 the real-fund
            // label and 3 the day figure in labCurDayFLValue. The conditions then work as in
            // AlertTypeOfOtherMember.
            try
            {
                string alertTemp = string.Empty;

                switch (alert)
                {
                    case 0:
                        alertTemp = labFundRiskValue.Text.Trim();
                        // The fund-risk text must contain a percent sign. Without one, IndexOf
                        // gives −1, Substring throws, and the empty catch ends the check with no
                        // alert.
                        alertTemp = alertTemp.Substring(0, alertTemp.IndexOf("%"));
                        break;
                    case 1:
                        alertTemp = labCurrentCapitalValue.Text.Trim();
                        break;
                    case 2:
                        alertTemp = labCurRealFundValue.Text.Trim();
                        break;
                    case 3:
                        alertTemp = labCurDayFLValue.Text.Trim();
                        break;
                }

                // Condition "1" is again an exact string match between the threshold and the
                // trimmed label text.
                switch (alertCurrentRow["AlertCondition"].ToString())
                {
                    case "0":
                        if (UtilCommon.ConvertType.StrToDecimal(YuJingFZ) < UtilCommon.ConvertType.StrToDecimal(alertTemp))
                        {
                            currentValue = alertTemp;
                            alertMessage = this.dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "大于" + YuJingFZ.ToString();
                            AlertHandle(alertRowID);
                        }
                        break;
                    case "1":
                        if (YuJingFZ.Equals(alertTemp))
                        {
                            currentValue = alertTemp;
                            alertMessage = this.dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "等于" + YuJingFZ.ToString();
                            AlertHandle(alertRowID);
                        }
                        break;
                    case "2":
                        if (UtilCommon.ConvertType.StrToDecimal(YuJingFZ) > UtilCommon.ConvertType.StrToDecimal(alertTemp))
                        {
                            currentValue = alertTemp;
                            alertMessage = this.dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "小于" + YuJingFZ.ToString();
                            AlertHandle(alertRowID);
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// AlertMode is read as two flag characters: the first being "0" shows the popup and the
        /// second being "0" plays a sound. For example, "01" shows the popup without sound. A value
        /// shorter than two characters throws at the second check, after any popup.
        /// </summary>
        private void AlertShowMessage()                      //系统提示 桌面弹出框 ，声音提示
        {
            try
            {
                if (alertCurrentRow["AlertMode"].ToString().Substring(0, 1) == "0")
                {
                    // The message is written to the shared file before the popup is created or
                    // rebound, so the popup can read the new entry.
                    this.WriteMessage();
                    // When AlertMessageFlag is false a new AlertMessage form is built and shown.
                    // Otherwise the existing popup is rebound on a thread-pool thread through
                    // CallbackYuJingMessage.
                    if (!AlertMessageFlag)
                    {
                        this.alertMessageForm = new DialogForm.AlertMessage(this);

                        #region 预警通知窗体也兼容界面

                        int iAlertTop;
                        int iAlertLeft;

                        Rectangle workingArea = new Rectangle();
                        // The working area is the desktop area without the taskbar. Taking the
                        // form size away from its right and bottom places the popup in the
                        // bottom-right corner.
                        workingArea = Screen.PrimaryScreen.WorkingArea;

                        // For example, a 1920×1040 working area and a 300×200 form give left 1620
                        // and top 840.
                        Rectangle alertMessageFormBounds = this.alertMessageForm.Bounds;
                        iAlertLeft = workingArea.Right - alertMessageFormBounds.Width;
                        iAlertTop = workingArea.Bottom - alertMessageFormBounds.Height;

                        // The form is shown first and then moved to the corner.
                        this.alertMessageForm.Show();

                        this.alertMessageForm.SetBounds(iAlertLeft, iAlertTop,
                            this.alertMessageForm.Width, this.alertMessageForm.Height);

                        #endregion
                    }
                    else
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(CallbackYuJingMessage));
                    }
                }
                if (alertCurrentRow["AlertMode"].ToString().Substring(1, 1) == "0")
                {
                    // SYDZ holds the sound source passed to PlaySound, together with a fixed flag
                    // value.
                    AlertSystemApi.PlaySound(alertCurrentRow["SYDZ"].ToString(), 0, 0x00020001);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Runs on the context thread through Send. It creates the popup if none exists and then
        /// calls BindData to reload its contents.
        /// </summary>
        private void AlertMessgeBind(object o)
        {
            if (this.alertMessageForm == null)
            {
                this.alertMessageForm = new DialogForm.AlertMessage(this);
            }
            this.alertMessageForm.BindData();
        }

        /// <summary>
        /// Blocks the calling thread, polling every 100 ms until the form's window handle exists.
        /// It never returns if the handle is never created.
        /// </summary>
        private void HandleCreated()
        {
            while (!this.IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Thread-pool callback that rebinds the popup. YuJingMessageflag makes a call return at
        /// once while another is marked as running.
        /// </summary>
        private void CallbackYuJingMessage(object state)
        {
            try
            {
                if (this.YuJingMessageflag)
                {
                    return;
                }
                this.YuJingMessageflag = true;
                this.HandleCreated();
                SendOrPostCallback method = new SendOrPostCallback(this.AlertMessgeBind);
                // Send runs AlertMessgeBind on the thread that owns synchronizationContest, and
                // this pool thread waits until it returns.
                this.synchronizationContest.Send(method, state);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.YuJingMessageflag = false;
            }
        }

        /// <summary>
        /// 写入弹出预警信息
        /// </summary>
        private void WriteMessage()
        {
            // Adds one popup entry with six columns. AlertID holds alertRowid, the one-based grid
            // position, and AlertType comes from grid row alertRowid − 1. AlertCondition holds the
            // message text, DQZ the current value and TriggedTime the pass's dateTime.
            try
            {
                string[] alertValue = new string[] { "AlertID", "AlertType", "AlertOption", "AlertCondition", "DQZ", "TriggedTime" };
                string[] YuJingMsg = new string[] { alertRowid.ToString(), (string)this.dgvAlertInfo.Rows[alertRowid - 1].Cells["AlertType"].Value, string.Empty, this.alertMessage, currentValue, this.dateTime };
                XmlFileHandle createXml = new XmlFileHandle();
                createXml.CreateFile(this.alertMessageFileName);
                createXml.WriteXmlData(alertValue, YuJingMsg);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("写入预警信息出错，错误原因：" + ex.Message);
            }
        }


        /// <summary>
        /// 双击显示选预警信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAlertInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The clicked row index goes to alertRowIndex before UpdateAlertInfo runs.
            // Double-clicking the column header gives −1, which is stored as is.
            alertRowIndex = e.RowIndex;
            this.UpdateAlertInfo();
        }

        #region 线程化行情信息
        /// <summary>
        /// Handlers for HQRefreshEvent take one object argument, as this delegate declares.
        /// </summary>
        public delegate void HQRefreshCallBack(object o);
        public event HQRefreshCallBack HQRefreshEvent;


        #endregion
    }
}
