/*
 * Builds the commodity-information view and runs the per-user price-alert list for MainForm.
 * AddCoefficient and GetCommodityInfoDataSet turn one CommodityCollectionVO into label panels or a
 * two-column table, with GetFirmFundInfo formatting each field and the delay-fee steps expanded to
 * one row or panel pair per step. The alert part reads its column layout from an INI file into
 * dictalertColumnInfo, which later shapes the grid, its context menu and the table GetAlertInfo
 * builds, so InitAlertColumnInfo has to run first. QueryAlertInfo reloads the user's alert XML
 * into alertView and refills dgvAlertInfo through GetAlertInfo and GetColView, which turn stored
 * codes into resource text. The right-click handler records alertRowIndex, which the change,
 * delete and on/off actions read before they edit the stored alert and reload the list (the on/off
 * action only when its update succeeds). AlertNotifierCallback hands alert notifications to
 * AlertNotifier through synchronizationContest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Handle;
using ReactTradeView.Library;
using ReactTradeView.VO;
using UtilCommon;
using UtilFile.INI;
using UtilFile.XML;

namespace ReactTradeView
{
    public partial class MainForm : Form
    {
        #region < 贵金属行情 >

        #region < Property >

        /// <summary>
        /// 添加参数分割线，并将参数信息添加到商品信息表格中
        /// </summary>
        private void AddCoefficient(CommodityCollectionVO commodityVO)
        {
            // For each delay-fee step in YanQiList this adds two panels to pnlCommodityControl:
            // one pairs the DelayFeeAlgr caption with the step's algorithm text, the other pairs
            // the DelayFeeCoefficient caption with the step range and coefficient. Every label and
            // panel also goes into commoditycolumnLabelList and commoditypnlList, so the form
            // keeps its own reference to what it added. An empty step list adds nothing.
            for (int i = 0; i < commodityVO.YanQiList.YanQiList.Count; i++)
            {
                MyPanel pnlSep = new MyPanel();
                pnlSep.Name = "DelayFeeAlgr";
                // Both panels of a step take their width and height from the CommodityInfo /
                // CommodityControlMargin entry of ControlsRectangle.
                pnlSep.Size = new Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);
                Label lblSepLeft = AddLabel(pnlSep, "DelayFeeAlgr", ReaderResourceObject.GetResourceString("DelayFeeAlgr"));
                commoditycolumnLabelList.Add(lblSepLeft);
                // The resource key is "Feealgr" followed by the step's DelayFeeAlgr value, so a
                // value of 1 looks up "Feealgr1"; GetFirmFundInfo uses the same prefix for the
                // trade and margin algorithms.
                string str = ReaderResourceObject.GetResourceString("Feealgr" + commodityVO.YanQiList.YanQiList[i].DelayFeeAlgr);
                Label lblSepRight = AddLabel(pnlSep, "DelayFeeAlgr", str);
                commoditycolumnLabelList.Add(lblSepRight);
                commoditypnlList.Add(pnlSep);
                this.pnlCommodityControl.Controls.Add(pnlSep);
                MyPanel pnlSep2 = new MyPanel();
                pnlSep2.Name = "DelayFeeCoefficient";
                pnlSep2.Size = new Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);
                lblSepLeft = AddLabel(pnlSep2, "DelayFeeCoefficient", ReaderResourceObject.GetResourceString("DelayFeeCoefficient"));
                commoditycolumnLabelList.Add(lblSepLeft);

                string strValue = string.Empty;
                // The day range is shown only when StepValue is nonzero; with StepValue 0 the
                // label holds just the coefficient, otherwise the range text, five spaces, then
                // the coefficient.
                if (commodityVO.YanQiList.YanQiList[i].StepValue != 0)
                {
                    // StepLow and StepValue fill arguments 0 and 1 of the BetweenDays resource
                    // pattern.
                    strValue += string.Format(ReaderResourceObject.GetResourceString("BetweenDays"), commodityVO.YanQiList.YanQiList[i].StepLow.ToString(), commodityVO.YanQiList.YanQiList[i].StepValue.ToString());
                    strValue = strValue + "     ";
                }
                // A nonzero coefficient is printed with 15 decimals, then stripped of trailing
                // zeros and of a bare trailing point: 0.0025 gives "0.002500000000000" and then
                // "0.0025", while 2 gives "2.000000000000000", then "2." and finally "2". A value
                // DoubleIsZero accepts shows as "0.00".
                strValue += !BizController.DoubleIsZero(commodityVO.YanQiList.YanQiList[i].YanValue) ? commodityVO.YanQiList.YanQiList[i].YanValue.ToString("f15").TrimEnd('0').TrimEnd('.') : "0.00";
                lblSepRight = AddLabel(pnlSep2, "DelayFeeCoefficient", strValue);
                commoditycolumnLabelList.Add(lblSepRight);
                commoditypnlList.Add(pnlSep2);
                this.pnlCommodityControl.Controls.Add(pnlSep2);
            }
        }

        /// <summary>
        /// 获取商品信息DataSet
        /// </summary>
        /// <returns></returns>
        private DataSet GetCommodityInfoDataSet(List<CommodityCollectionVO> commodityInfoList, string commodityName)
        {
            // Returns null, not an empty DataSet, when there is no commodity at all, so callers
            // must check for null.
            if (commodityInfoList == null || commodityInfoList.Count == 0)
            {
                return null;
            }
            DataSet dataSet = new DataSet();
            try
            {
                DataTable dataTable = new DataTable("CommodityInfoTable");
                dataTable.Columns.Add(new DataColumn("ProjectL"));
                dataTable.Columns.Add(new DataColumn("ProjectValL"));
                dataTable.Columns.Add(new DataColumn("ProjectR"));
                dataTable.Columns.Add(new DataColumn("ProjectValR"));
                dataSet.Tables.Add(dataTable);
                // Falls back to the first commodity when commodityName is null or empty or matches
                // no CommodityName; otherwise the first exact name match wins.
                CommodityCollectionVO commodityInfo = commodityInfoList[0];
                if (!string.IsNullOrEmpty(commodityName))
                {
                    for (int j = 0; j < commodityInfoList.Count; j++)
                    {
                        if (commodityName == commodityInfoList[j].CommodityName)
                        {
                            commodityInfo = commodityInfoList[j];
                            break;
                        }
                    }
                }
                // commodityInfoItemList is read two entries at a time, the even entry filling
                // ProjectL/ProjectValL and the next one ProjectR/ProjectValR; for entries A, B, C
                // this gives rows (A, B) and (C, empty).
                for (int i = 0; i < commodityInfoItemList.Count; i = i + 2)
                {
                    DataRow row = dataTable.NewRow();

                    // A DelayFeeCoefficient entry at an even position becomes a header row plus
                    // one row per step instead of a single cell. The loop still advances by two
                    // afterwards, so the entry right after it is not placed in this table; at an
                    // odd position the entry goes through GetFirmFundInfo instead, which has no
                    // case for it and gives an empty value.
                    if ("DelayFeeCoefficient".Equals(commodityInfoItemList[i]))
                    {
                        row["ProjectL"] = ReaderResourceObject.GetResourceString("DelayFeeCoefficient");
                        row["ProjectValL"] = ReaderResourceObject.GetResourceString("StepValue");
                        row["ProjectValR"] = ReaderResourceObject.GetResourceString("DelayFeeCoefficient");
                        dataTable.Rows.Add(row);
                        // Each step row fills only the two value columns; unlike AddCoefficient,
                        // the BetweenDays range is written here even when StepValue is 0.
                        for (int count = commodityInfo.YanQiList.YanQiList.Count, j = 0; j < count; j++)
                        {
                            row = dataTable.NewRow();
                            row["ProjectValL"] = string.Format(ReaderResourceObject.GetResourceString("BetweenDays"), commodityInfo.YanQiList.YanQiList[j].StepLow.ToString(), commodityInfo.YanQiList.YanQiList[j].StepValue.ToString());
                            row["ProjectValR"] = !BizController.DoubleIsZero(commodityInfo.YanQiList.YanQiList[j].YanValue) ? commodityInfo.YanQiList.YanQiList[j].YanValue.ToString("f15").TrimEnd('0').TrimEnd('.') : "0.00";
                            dataTable.Rows.Add(row);
                        }
                        continue;
                    }
                    row["ProjectL"] = ReaderResourceObject.GetResourceString(commodityInfoItemList[i].ToString());
                    row["ProjectValL"] = GetFirmFundInfo(commodityInfoItemList[i], commodityInfo);
                    // With an odd number of entries the last one gets a row of its own with empty
                    // right-hand columns, and the loop ends there.
                    if (i + 1 >= commodityInfoItemList.Count)
                    {
                        dataTable.Rows.Add(row);
                        break;
                    }
                    row["ProjectR"] = ReaderResourceObject.GetResourceString(commodityInfoItemList[i + 1].ToString());
                    row["ProjectValR"] = GetFirmFundInfo(commodityInfoItemList[i + 1], commodityInfo);
                    dataTable.Rows.Add(row);
                }
                return dataSet;
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and the DataSet is still returned, holding
                // whatever rows were added before the failure.
                ReactMemoryData.GetInstance().ReactLogger.Error("商品信息数据整理出错" + ex.Message);
                return dataSet;
            }
        }

        /// <summary>
        /// Maps one item key to its display text for the chosen commodity; keys without a case,
        /// including DelayFeeCoefficient, return an empty string.
        /// </summary>
        private string GetFirmFundInfo(string key, CommodityCollectionVO commodityInfo)
        {
            string content = string.Empty;
            switch (key)
            {
                case "CommodityID": content = commodityInfo.CommodityID; break;
                case "CommodityName": content = commodityInfo.CommodityName; break;
                // Coded fields such as status, fee mode and the algorithm fields are shown by
                // appending the stored code to a resource key prefix and looking that key up.
                case "CommodityStatus": content = ReaderResourceObject.GetResourceString("FirmFundStatus" + commodityInfo.CommodityStatus); break;
                // The unit amount is printed with two decimals and the unit text is appended
                // directly, so Unit 1000 with CommodityUnit "g" shows "1000.00g".
                case "CommodityUnit": content = commodityInfo.Unit.ToString("f2") + commodityInfo.CommodityUnit; break;
                case "SingleMinHoldQty": content = commodityInfo.SingleMinHoldQty.ToString(); break;
                case "SingleMaxHoldQty": content = commodityInfo.SingleMaxHoldQty.ToString(); break;
                case "MaxHoldQty":

                    // A MaxHoldQty of -1 stands for no limit and is shown with the Unlimited
                    // resource text.
                    if (commodityInfo.MaxHoldQty == -1L)
                    {
                        content = ReaderResourceObject.GetResourceString("Unlimited");
                    }
                    else
                    {
                        content = commodityInfo.MaxHoldQty.ToString();
                    }

                    break;
                case "MaxHolding":
                    // MaxHolding is not on the commodity record; it is read from the firm hold-sum
                    // collection keyed by CommodityID, and stays empty when that collection is
                    // null or has no entry for the commodity.
                    Dictionary<string, FirmHoldSumCollectionVO> dictFirmHoldSum = (Dictionary<string, FirmHoldSumCollectionVO>)ReactService.Handle.FirmHoldSumCollectionHandle.GetFirmHoldSumCollection();
                    if (dictFirmHoldSum != null && dictFirmHoldSum.ContainsKey(commodityInfo.CommodityID))
                    {
                        content = dictFirmHoldSum[commodityInfo.CommodityID].MaxHolding.ToString();
                    }
                    break;
                case "TradeFeeAlgr": content = ReaderResourceObject.GetResourceString("Feealgr" + commodityInfo.TradeFeeAlgr); break;
                // Same trimming as the delay-fee coefficient: 15 decimals, trailing zeros and
                // point removed, and "0.00" for a value DoubleIsZero accepts.
                case "FeeCoefficient": content = !BizController.DoubleIsZero(commodityInfo.FeeCoefficient) ? commodityInfo.FeeCoefficient.ToString("f15").TrimEnd('0').TrimEnd('.') : "0.00"; break;
                case "TakeMode": content = ReaderResourceObject.GetResourceString("FeeMode" + commodityInfo.TakeMode); break;
                case "MarginAlgr": content = ReaderResourceObject.GetResourceString("Feealgr" + commodityInfo.MarginAlgr); break;
                case "MarginCoefficient": content = !BizController.DoubleIsZero(commodityInfo.MarginCoefficient) ? commodityInfo.MarginCoefficient.ToString("f15").TrimEnd('0').TrimEnd('.') : "0.00"; break;
                default: break;
            }
            return content;
        }

        /// <summary>
        /// 查询商品信息按钮
        /// </summary>
        private void btnQueryF8_Click(object sender, EventArgs e)
        {
            TabSelect(Config.ButtonRefreshTime);
        }

        private void pnlCommodityControl_Resize(object sender, EventArgs e)
        {
        }
        #endregion < Property >

        #region < 客户预警信息 >

        /// <summary>
        /// 初始化预警信息显示列的信息
        /// </summary>
        /// <returns></returns>
        private void InitAlertColumnInfo()
        {
            // The INI path is built from the application base directory. Every key of its
            // AlertInfo section becomes a column description in dictalertColumnInfo, which
            // InitAlertContextMenuStrip, GetAlertInfo and the show and save handlers all read, so
            // this has to run before them.
            alertInfoIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactAlertInfo.ini"));
            Dictionary<string, string> dictCommodityColumnConfig = alertInfoIniFile.GetAllKeyValue("AlertInfo");
            dictalertColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dictCommodityColumnConfig);
            DataGridViewHandle.InitDataGridViewColumn(dgvAlertInfo, dictalertColumnInfo);
        }

        /// <summary>
        /// 初始化预警信息的右键菜单
        /// </summary>
        private void InitAlertContextMenuStrip()
        {
            // Builds the grid's right-click menu from dictalertColumnInfo; an exception is only
            // logged, leaving whatever items were already added.
            try
            {
                ToolStripMenuItem tsmitemShowItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                cmsAlertInfo.Items.Add(tsmitemShowItems);
                foreach (var item in dictalertColumnInfo)
                {
                    ColItemInfoVO col = dictalertColumnInfo[item.Key];
                    // Columns marked Undisplay_IsInvisible get no menu item at all; the others get
                    // a checkable item named with the column key, checked when the column type is
                    // Display_IsVisibleChoose.
                    if (col.DisplayType != (int)DataGridViewColumnType.Undisplay_IsInvisible)
                    {
                        ToolStripMenuItem itemItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmitemShowItems.DropDownItems.Add(itemItem);
                        if (col.DisplayType == (int)DataGridViewColumnType.Display_IsVisibleChoose)
                        {
                            itemItem.Checked = true;
                        }
                        else
                        {
                            itemItem.Checked = false;
                        }
                        // All column items share AlertStripMenuItems_Click, which passes the
                        // clicked item on as sender.
                        itemItem.Click += new EventHandler(AlertStripMenuItems_Click);
                    }
                }

                // Saving the plot writes the current column settings back into the same INI file
                // and AlertInfo section the columns were read from.
                ToolStripMenuItem tsmIitemAlertPlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                cmsAlertInfo.Items.Add(tsmIitemAlertPlot);
                tsmIitemAlertPlot.Click += new EventHandler(SaveAlertPlot_Click);

                ToolStripMenuItem tsmIitemAlertExPort = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                cmsAlertInfo.Items.Add(tsmIitemAlertExPort);
                // The export submenu holds a single item, named "XLS", which sends the grid to
                // DataGridViewToExcel.
                ToolStripMenuItem tsmIitemAlertExPortExl = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmIitemAlertExPort.DropDownItems.Add(tsmIitemAlertExPortExl);
                tsmIitemAlertExPortExl.Click += new EventHandler(AlertExport_Click);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化F9预警信息快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 显示项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertStripMenuItems_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictalertColumnInfo, dgvAlertInfo);

        }
        /// <summary>
        /// 保存方案事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAlertPlot_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(alertInfoIniFile, "AlertInfo", dictalertColumnInfo, dgvAlertInfo);
        }
        /// <summary>
        /// 导出Excel事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvAlertInfo);
        }

        /// <summary>
        /// 绑定预警信息的右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAlertInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the grid turns off the change, delete and on/off actions;
            // dgvAlertInfo_CellMouseDown turns them back on only for a right-click on a data row.
            tsmChange.Enabled = false;
            tsmDelete.Enabled = false;
            tsmStart.Enabled = false;
        }

        /// <summary>
        /// 绑定预警信息右键菜单点击事件，处理右键菜单事件时响应
        /// </summary>
        private void dgvAlertInfo_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header, so right-clicks there do nothing. The clicked
            // row becomes the only selection and its index is kept in alertRowIndex, which the
            // change, delete and on/off actions read later.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvAlertInfo.ClearSelection();
                dgvAlertInfo.Rows[e.RowIndex].Selected = true;
                alertRowIndex = e.RowIndex;
                tsmChange.Enabled = true;
                tsmDelete.Enabled = true;
                tsmStart.Enabled = true;
                // Cursor.Position is in screen coordinates, so it is converted to grid client
                // coordinates before the menu is shown relative to dgvAlertInfo.
                Point mPoint = dgvAlertInfo.PointToClient(Cursor.Position);
                cmsAlertInfo.Show(this.dgvAlertInfo, mPoint);
            }
        }

        private void tsmCreate_Click(object sender, EventArgs e)
        {
            AddAlertInfo();
        }

        private void tsmChange_Click(object sender, EventArgs e)
        {
            UpdateAlertInfo();
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            DeleteAlertInfo();
        }

        /// <summary>
        /// Toggles an alert on or off. The current state is read from the AlertValidValue cell,
        /// which holds the raw "Y"/"N" flag rather than the localized IsValid text; "Y" becomes "N"
        /// and any other value becomes "Y".
        /// </summary>
        private void tsmStart_Click(object sender, EventArgs e)
        {
            try
            {
                string[] col = { "IsValid" };
                string[] value = new string[] { };
                if (dgvAlertInfo.Rows[alertRowIndex].Cells["AlertValidValue"].Value.ToString() == "Y")
                {
                    value = new string[] { "N" };
                }
                else
                {
                    value = new string[] { "Y" };
                }
                string[] col1 = { "TriggedTime" };
                string[] value1 = new string[] { };
                // When an active alert is switched off its TriggedTime is also cleared; that
                // update finds its row by the current TriggedTime value, while the IsValid update
                // below finds it by AlertID.
                if (dgvAlertInfo.Rows[alertRowIndex].Cells["AlertValidValue"].Value.ToString() == "Y")
                {
                    value1 = new string[] { "" };
                    alertView.UpdateXmlRow(col1, value1, "TriggedTime", dgvAlertInfo.Rows[alertRowIndex].Cells["TriggedTime"].Value.ToString());
                }
                // Only a successful update reloads the list; a failure shows a message and leaves
                // the grid as it was.
                if (!alertView.UpdateXmlRow(col, value, "AlertID", dgvAlertInfo.Rows[alertRowIndex].Cells["AlertID"].Value.ToString()))
                {
                    MyMessageBox msgBox = new MyMessageBox("更新预警信息失败", ReaderResourceObject.GetResourceString("ReminderMessage"), MessageBoxButtons.OK, MessageBoxIcon.Hand, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                }
                else
                {
                    QueryAlertInfo();
                }
                // Selects the row at alertRowIndex again after QueryAlertInfo has replaced the
                // grid's DataSource.
                dgvAlertInfo.Rows[alertRowIndex].Selected = true;
            }
            catch (Exception ex)
            {
                // Exceptions raised while toggling are only logged.
                ReactMemoryData.GetInstance().ReactLogger.Error("处理F9预警信息中右键菜单中点击启动/关闭按钮事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除预警信息
        /// </summary>
        private void DeleteAlertInfo()
        {
            try
            {
                // Nothing is deleted unless the user confirms with OK.
                if (MyMessageBox.Show("您确定要删除当前设置吗", ReaderResourceObject.GetResourceString("ReminderMessage"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, Icon) == DialogResult.OK)
                {
                    // Deletes by the XML row position kept in AlertNo (1-based), so skipped rows
                    // do not shift it. The list is reloaded even when the delete fails.
                    if (!alertView.DeleteXmlRowByIndex(ConvertType.StrToInt(dgvAlertInfo.Rows[alertRowIndex].Cells["AlertNo"].Value.ToString()) - 1))
                    {
                        MyMessageBox msgBox = new MyMessageBox("删除数据失败", ReaderResourceObject.GetResourceString("ReminderMessage"), MessageBoxButtons.OK, MessageBoxIcon.Hand, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                    QueryAlertInfo();
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("删除预警信息出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 修改预警信息
        /// </summary>
        private void UpdateAlertInfo()
        {
            // Opens the alert dialog in update mode for the selected row, passing its AlertID
            // converted to a short; once the dialog closes the list is reloaded whatever the
            // dialog did, and the same row index is selected again.
            DialogForm.AlertSet frmAlertSet = new DialogForm.AlertSet(this);
            frmAlertSet.rowID = ConvertType.StrToShort(dgvAlertInfo.Rows[alertRowIndex].Cells["AlertID"].Value.ToString());
            frmAlertSet.isUpdateMode = true;
            frmAlertSet.ShowDialog();
            QueryAlertInfo();
            dgvAlertInfo.Rows[alertRowIndex].Selected = true;
        }

        /// <summary>
        /// 添加预警信息
        /// </summary>
        private void AddAlertInfo()
        {
            try
            {
                // The dialog is modal; the list is reloaded after it closes, whether or not an
                // alert was added.
                DialogForm.AlertSet frmAlertSet = new DialogForm.AlertSet(this);
                frmAlertSet.ShowDialog();
                QueryAlertInfo();
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("添加预警信息出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 查询预警信息
        /// </summary>
        public void QueryAlertInfo()
        {
            // Rebuilds the alert list from the current user's file, named from the user ID
            // followed by "alert.xml" under ReactModule/Config. That path is relative, so it
            // resolves against the process's current directory, unlike the INI path built from the
            // base directory; CreateFile is called on it before XmlDataSet opens it.
            createXml = new XmlFileHandle();
            createXml.CreateFile("ReactModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alert.xml");
            // alertView is replaced on every call, so the on/off and delete actions write through
            // the most recently loaded file.
            alertView = new XmlDataSet("ReactModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alert.xml");
            DataTable dt = new DataTable();
            // Only the first table of the loaded DataSet is used.
            dt = alertView.GetDataSetByXml().Tables[0];
            FillAlertInfo(dt);            
        }

        /// <summary>
        /// 填充预警信息数据
        /// </summary>
        /// <param name="alertTable"></param>
        private void FillAlertInfo(DataTable alertTable)
        {
            // When GetAlertInfo returns null, after null input or an exception, the grid keeps its
            // previous data.
            DataTable dtNew = GetAlertInfo(alertTable);
            if (dtNew != null)
            {
                dgvAlertInfo.DataSource = dtNew;
            }
        }

        /// <summary>
        /// Builds the display table: its columns and their types come from dictalertColumnInfo,
        /// then each XML row is translated into one display row. Every column written below must be
        /// configured there; a missing one throws, and the catch turns that into null.
        /// </summary>
        private DataTable GetAlertInfo(DataTable alertTable)
        {
            if (alertTable == null)
            {
                return null;
            }
            int count = alertTable.Rows.Count;
            DataRow row;
            alertNewTable = new DataTable();
            try
            {
                foreach (var item in dictalertColumnInfo)
                {
                    Type colType = DataGridViewHandle.GetColumnType(item.Value.DataType);
                    DataColumn col = new DataColumn(item.Key, colType);
                    alertNewTable.Columns.Add(col);
                }
                for (int i = 0; i < count; i++)
                {
                    // Type "0" rows are commodity alerts. If the commodity collection is not
                    // loaded the row is only left out of the grid; if it is loaded but lacks the
                    // row's commodity ID, the row is also deleted from the XML file at position i.
                    if (alertTable.Rows[i]["AlertType"].ToString() == "0")
                    {
                        Dictionary<string, CommodityCollectionVO> dictCommodityCollection = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (dictCommodityCollection == null)
                        {
                            continue;
                        }
                        if (!dictCommodityCollection.ContainsKey(alertTable.Rows[i]["AlertOption"].ToString()))
                        {
                            alertView.DeleteXmlRowByIndex(i);
                            continue;
                        }
                    }
                    row = alertNewTable.NewRow();
                    // The 1-based XML position: the third loaded row gets "3" even when the first
                    // two were left out of the grid.
                    row["AlertNo"] = (i + 1).ToString();
                    row["AlertID"] = ConvertType.StrToInt(alertTable.Rows[i]["AlertID"].ToString());
                    row["AlertType"] = GetColView("AlertType", alertTable.Rows[i]["AlertType"].ToString());
                    row["FundNo"] = "贵金属账户";

                    //当监控类型为商品的时候，选项字段从资源文件中获取
                    if (alertTable.Rows[i]["AlertType"].ToString() == "0")
                    {
                        Dictionary<string, CommodityCollectionVO> dictCommodityCollection = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        // For commodity alerts AlertOption holds a commodity ID, looked up again
                        // after trimming and shown as the commodity's name; the condition code
                        // indexes GetColView directly and the threshold is appended.
                        if (dictCommodityCollection != null && dictCommodityCollection.ContainsKey(alertTable.Rows[i]["AlertOption"].ToString().Trim()))
                        {
                            row["AlertOption"] = dictCommodityCollection[alertTable.Rows[i]["AlertOption"].ToString().Trim()].CommodityName.ToString();
                            row["AlertCondition"] = GetColView("AlertCondition", alertTable.Rows[i]["AlertCondition"].ToString()) + alertTable.Rows[i]["AlertThreshold"].ToString();
                        }
                    }
                    else
                    {
                        row["AlertOption"] = GetColView("AlertOption", ConvertType.StrToInt(alertTable.Rows[i]["AlertOption"].ToString()).ToString());
                        // Other alerts translate AlertOption through GetColView and shift the
                        // condition code by 6, so code 0 shows AlertCondition7 and code 2
                        // AlertCondition9; a higher code runs past the nine entries, GetColView
                        // returns an empty string and only the threshold remains.
                        row["AlertCondition"] = GetColView("AlertCondition", (ConvertType.StrToInt(alertTable.Rows[i]["AlertCondition"].ToString()) + 6).ToString()) + alertTable.Rows[i]["AlertThreshold"].ToString();
                    }
                    // AlertMode is read as a two-character code; GetColView decides the text from
                    // the pair.
                    row["AlertMode"] = GetColView("AlertMode", alertTable.Rows[i]["AlertMode"].ToString());
                    row["TriggedTime"] = alertTable.Rows[i]["TriggedTime"].ToString();
                    row["AlertValidPeriod"] = alertTable.Rows[i]["AlertValidPeriod"].ToString();
                    // The displayed IsValid text is localized, so the raw flag is also copied to
                    // AlertValidValue below for tsmStart_Click to compare with "Y".
                    if (alertTable.Rows[i]["IsValid"].ToString() == "Y")
                    {
                        row["IsValid"] = ReaderResourceObject.GetResourceString("YES");
                    }
                    else
                    {
                        row["IsValid"] = ReaderResourceObject.GetResourceString("NO");
                    }
                    row["LimitPeriod"] = GetColView("LimitPeriod", alertTable.Rows[i]["LimitPeriod"].ToString());
                    row["RepeatCount"] = alertTable.Rows[i]["RepeatCount"].ToString();
                    row["AlertValidValue"] = alertTable.Rows[i]["IsValid"].ToString();
                    alertNewTable.Rows.Add(row);
                }
                return alertNewTable;
            }
            catch (Exception)
            {
                // Any exception discards the partly built table and returns null.
                return null;
            }
        }

        /// <summary>
        /// Turns a stored code into display text by indexing an array of resource strings chosen by
        /// colint. A code outside the array, or any other exception, is swallowed and the text set
        /// so far, normally an empty string, is returned; an unknown colint also returns an empty
        /// string.
        /// </summary>
        private string GetColView(string colint, string colvalue)
        {
            string result = "";
            string[] value = new string[] { };
            try
            {
                switch (colint)
                {
                    case "AlertType":
                        // The type list depends on the current user's IdentityType: for 1 the
                        // codes 0 to 3 map to AlertType1 to AlertType4, otherwise 0 to 4 map to
                        // AlertType1, 2, 5, 6 and 7, so code 2 reads AlertType3 in the first case
                        // and AlertType5 in the second.
                        if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                        {
                            value = new string[] {ReaderResourceObject.GetResourceString("AlertType1"),
                                              ReaderResourceObject.GetResourceString("AlertType2"),
                                              ReaderResourceObject.GetResourceString("AlertType3"),
                                              ReaderResourceObject.GetResourceString("AlertType4")};
                        }
                        else
                        {
                            value = new string[] {ReaderResourceObject.GetResourceString("AlertType1"),
                                              ReaderResourceObject.GetResourceString("AlertType2"),
                                              ReaderResourceObject.GetResourceString("AlertType5"),
                                              ReaderResourceObject.GetResourceString("AlertType6"),
                                              ReaderResourceObject.GetResourceString("AlertType7")};
                        }
                        result = value[ConvertType.StrToShort(colvalue)];
                        break;
                    case "AlertOption":
                        // Options follow the same IdentityType split: code 1 shows AlertOption2
                        // when IdentityType is 1 and AlertOption4 otherwise.
                        if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                        {
                            value = new string[] {ReaderResourceObject.GetResourceString("AlertOption1"),
                                              ReaderResourceObject.GetResourceString("AlertOption2"),
                                              ReaderResourceObject.GetResourceString("AlertOption3")};
                        }
                        else
                        {
                            value = new string[] {ReaderResourceObject.GetResourceString("AlertOption1"),
                                              ReaderResourceObject.GetResourceString("AlertOption4"),
                                              ReaderResourceObject.GetResourceString("AlertOption5"),
                                              ReaderResourceObject.GetResourceString("AlertOption6")};
                        }
                        result = value[ConvertType.StrToShort(colvalue)];
                        break;
                    case "AlertCondition":
                        // Nine conditions, codes 0 to 8; commodity alerts pass their code as is
                        // and other alerts pass it plus 6.
                        value = new string[] {ReaderResourceObject.GetResourceString("AlertCondition1"),
                                              ReaderResourceObject.GetResourceString("AlertCondition2"),
                                              ReaderResourceObject.GetResourceString("AlertCondition3"),
                                              ReaderResourceObject.GetResourceString("AlertCondition4"),
                                              ReaderResourceObject.GetResourceString("AlertCondition5"),
                                              ReaderResourceObject.GetResourceString("AlertCondition6"),
                                              ReaderResourceObject.GetResourceString("AlertCondition7"),
                                              ReaderResourceObject.GetResourceString("AlertCondition8"),
                                              ReaderResourceObject.GetResourceString("AlertCondition9")};
                        result = value[ConvertType.StrToShort(colvalue)];
                        break;
                    case "AlertMode":
                        // The first two characters act as flags: "01" gives AlertMode1, "00" first
                        // sets AlertMode1 and then AlertMode2, "10" gives AlertMode3 and "11"
                        // leaves the result empty. With a single character, Substring(1, 1) throws
                        // and the catch keeps what was already set: AlertMode1 for "0", nothing
                        // otherwise; an empty code gives an empty result.
                        if (colvalue.Substring(0, 1) =="0"  )
                        {
                            result = ReaderResourceObject.GetResourceString("AlertMode1");
                        }
                        if(colvalue.Substring(1, 1) == "0" && colvalue.Substring(0, 1) == "0")
                        {
                            result = ReaderResourceObject.GetResourceString("AlertMode2");
                        }
                        else if (colvalue.Substring(1, 1) == "0")
                        {
                            result = ReaderResourceObject.GetResourceString("AlertMode3");
                        }
                        break;
                    case "LimitPeriod":
                        // Eight periods, so valid codes run from 0 to 7.
                        value = new string[] {ReaderResourceObject.GetResourceString("LimitPeriod1"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod2"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod3"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod4"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod5"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod6"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod7"),
                                              ReaderResourceObject.GetResourceString("LimitPeriod8")};
                        result = value[ConvertType.StrToShort(colvalue)];
                        break;
                    case "RepeatCount":
                        value = new string[] {ReaderResourceObject.GetResourceString("RepeatCount1"),
                                              ReaderResourceObject.GetResourceString("RepeatCount2"),
                                              ReaderResourceObject.GetResourceString("RepeatCount3"),
                                              ReaderResourceObject.GetResourceString("RepeatCount4"),
                                              ReaderResourceObject.GetResourceString("RepeatCount5"),
                                              ReaderResourceObject.GetResourceString("RepeatCount6")};
                        result = value[ConvertType.StrToShort(colvalue)];
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }



        #region ----------多线程响应名字预警----------

        /// <summary>
        /// F9预警，在界面线程上同步执行预警通知
        /// </summary>
        /// <param name="o"></param>
        private void AlertNotifierCallback(object o)
        {
            // Runs AlertNotifier with the same state object through synchronizationContest; Send
            // waits until AlertNotifier returns, so the calling thread blocks for the whole
            // notification.
            SendOrPostCallback asd = new SendOrPostCallback(AlertNotifier);
            this.synchronizationContest.Send(asd, o);
        }

        #endregion ----------多线程响应名字预警----------
        #endregion < 客户预警信息 >

        #endregion
    }
}
