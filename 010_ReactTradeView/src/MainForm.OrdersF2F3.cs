/*
 * Runs two order grids on the main form. F2 lists pending limit orders that can be withdrawn, and
 * F3 lists all orders, filtered by five combo boxes. For each grid, the columns are read from an
 * INI section into a column-info dictionary, and that dictionary also drives the show/hide,
 * save-width and export context menu. Queries run asynchronously through AllOrderQueryService, and
 * each callback is passed to the UI thread through synchronizationContest.Send. On the UI thread
 * the order list becomes a DataSet, DataTableSort filters and sorts it, a total row tagged AutoID
 * 100000 is appended, and the view is bound. A withdrawal runs as right-click row, permission
 * check, confirm, async withdraw, result dialog, then a requery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using ReactTradeView.Library;
using ReactTradeView.VO;
using SYSCommon;
using UtilCommon;
using UtilFile.INI;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
namespace ReactTradeView
{
    /// <summary>
    /// 主窗体。
    /// </summary>
    public partial class MainForm : Form
    {
        #region F2.市价委托
        //初始化市价委托表格
        private void InitOrderColumnInfoF2()
        {
            // The INI file sits under the application base directory. Its "ReactOrderF2" section
            // gives one key/value pair per column, and the parsed result is kept in
            // dictOrderColumnInfoF2. The context menu, the save-width handler and GetOrderDataSet
            // all read that dictionary later, so this method must run before them.
            orderIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactOrderInfoItemF2.ini"));
            Dictionary<string, string> orderDicF2 = orderIniFileF2.GetAllKeyValue("ReactOrderF2");

            this.dictOrderColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(orderDicF2);
            DataGridViewHandle.InitDataGridViewColumn(dgvOrderF2, dictOrderColumnInfoF2);
        }

  
        //初始化市价委托快捷菜单
        private void InitOrderContextMenuStripF2()
        {
            try
            {
                // Builds three top-level entries: a "show items" parent with one checkable child
                // per column, "save column widths", and an "export" parent holding the XLS item.
                // The foreach below reads dictOrderColumnInfoF2, so a null dictionary throws here
                // and the exception is only logged.
                ToolStripMenuItem tsmShow = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOrderF2.Items.Add(tsmShow);
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictOrderColumnInfoF2)
                {
                    ColItemInfoVO vo = dictOrderColumnInfoF2[item.Key];
                    // Columns with DisplayType 2 get no menu entry at all. DisplayType 0 starts
                    // checked and any other value starts unchecked, so the menu reflects the
                    // initial visibility read from the INI file.
                    if (vo.DisplayType != 2)
                    {
                        // The menu item's Name is set to the column key. Every item shares one
                        // click handler, which receives the clicked item as sender.
                        ToolStripMenuItem tsmShowItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(string.Format(item.Key)), null, null, item.Key);
                        tsmShow.DropDownItems.Add(tsmShowItem);
                        if (vo.DisplayType == 0)
                        {
                            tsmShowItem.Checked = true;
                        }
                        else
                        {
                            tsmShowItem.Checked = false;
                        }
                        tsmShowItem.Click += new EventHandler(OrderStripMenuItemsF2_Click);
                    }
                }
                //保存列宽
                ToolStripMenuItem tsmRecodPlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripOrderF2.Items.Add(tsmRecodPlot);
                tsmRecodPlot.Click += new EventHandler(SaveOrderPlotF2_Click);

                //数据导出
                ToolStripMenuItem tsmExported = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripOrderF2.Items.Add(tsmExported);
                ToolStripMenuItem tsmExportedXls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmExported.DropDownItems.Add(tsmExportedXls);
                tsmExportedXls.Click += new EventHandler(OrderExportF2_Click);
            }
            catch (Exception ex)
            {
                // Any exception stops building the menu at that point, so items added before the
                // failure stay in the menu.
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化市价委托快捷菜单出错，错误原因：" + ex.Message);
            }
        }


        /// <summary>
        /// 控制gridview 项的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderStripMenuItemsF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOrderColumnInfoF2, dgvOrderF2);
        }

        /// <summary>
        /// 保存列宽到ini文件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrderPlotF2_Click(object sender, EventArgs e)
        {
            // Writes the current column state back into the same INI file and "ReactOrderF2"
            // section that InitOrderColumnInfoF2 read, so the saved widths are used on the next
            // start.
            DataGridViewHandle.SaveDataGridViewPlot(orderIniFileF2, "ReactOrderF2", dictOrderColumnInfoF2, dgvOrderF2);
        }
        /// <summary>
        /// 导出委托信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderExportF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvOrderF2);
        }

     
        //鼠标按下表格控制撤销菜单
        private void dgvOrderF2_MouseDown(object sender, MouseEventArgs e)
        {
            //初始化菜单状态
            tsmWithDrawOrderF2.Enabled = false;
        }

        //右键菜单
        private void dgvOrderF2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a data row is handled; header clicks have RowIndex -1 and fall
            // through. The clicked row becomes the only selection, and its index is stored for
            // tsmWithDrawOrderF2_Click.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvOrderF2.ClearSelection();
                dgvOrderF2.Rows[e.RowIndex].Selected = true;
                this.dgvOrderF2RowIndex = e.RowIndex;
                // When the grid has more than one row, the last row is the total row appended by
                // DataViewAddOrderSumF2, so withdrawal is disabled for it. With a single row no
                // total was added. For example, three orders give four rows, and right-clicking
                // index 3 disables the item.
                if (dgvOrderF2.Rows.Count != 1 && this.dgvOrderF2RowIndex == dgvOrderF2.Rows.Count - 1)
                {
                    tsmWithDrawOrderF2.Enabled = false;
                }
                else
                {
                    tsmWithDrawOrderF2.Enabled = true;
                }
                // Cursor.Position is in screen coordinates, so it is converted to grid client
                // coordinates before the menu is shown at the pointer.
                System.Drawing.Point p = dgvOrderF2.PointToClient(Cursor.Position);
                contextMenuStripOrderF2.Show(dgvOrderF2, p);

            }
        }
        //撤销指价单
        private void tsmWithDrawOrderF2_Click(object sender, EventArgs e)
        {
            try
            {

                // Nothing can be withdrawn from an empty grid.
                if (dgvOrderF2.Rows.Count == 0)
                {
                    return;
                }
                // dgvOrderF2RowIndex comes from the last right-click. Refilling the grid disables
                // this item, so it can only run again after a new right-click sets the index.
                DataGridViewRow selectedRow = dgvOrderF2.Rows[this.dgvOrderF2RowIndex];
                // The order number, commodity id and commodity name are read by column name, so
                // the grid must contain columns named OrderNo, CommodityID and CommodityName.
                long orderNo = ConvertType.StrToLong(selectedRow.Cells["OrderNo"].Value.ToString());//通知号
                string commodityId = selectedRow.Cells["CommodityID"].Value.ToString();//商品
                string commodityName = selectedRow.Cells["CommodityName"].Value.ToString();//商品

                //判断此商品是否有撤单权限
                Dictionary<string, CommodityCollectionVO> dictCommodityVO = CommodityCollectionHandle.GetCommodityCollection() as Dictionary<string, CommodityCollectionVO>;
                if (dictCommodityVO != null && dictCommodityVO.ContainsKey(commodityId))
                {
                    CommodityCollectionVO commodityInfoCollectionVO = dictCommodityVO[commodityId];
                    //撤销指价单
                    if (commodityInfoCollectionVO != null && !commodityInfoCollectionVO.WithDrawLimitAuth)
                    {
                        MyMessageBox MyMessageDialog = new MyMessageBox("没有撤销指建权限", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)(ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon")));
                        MyMessageDialog.ShowDialog();
                        return;
                    }
                    // The request is sent only when the user confirms with OK, and the condition
                    // object carries only the order number.
                    if (MyMessageBox.Show("确定撤销指价单吗？", "撤单", MessageBoxButtons.OKCancel, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon")) == DialogResult.OK)
                    {
                        WithDrawOrderConditionVO withDrawOrderConditionVO = new WithDrawOrderConditionVO();
                        withDrawOrderConditionVO.OrderNO = orderNo;
                        withDrawOrder(withDrawOrderConditionVO);
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销指价单出错：" + ex.Message);
            }
        }
        
        private void withDrawOrder(WithDrawOrderConditionVO withDrawOrderConditionVO)
        {
            // A fresh WithDrawOrderService is created for each request. The try covers only the
            // call that starts the async request; the response arrives later in
            // withDrawOrderCallback.
            if (withDrawOrderConditionVO == null)
            {
                return;
            }
            WaitCallback queryCallback = new WaitCallback(withDrawOrderCallback);
            WithDrawOrderService withDrarOrderService = new WithDrawOrderService();
            try
            {
                withDrarOrderService.WithDrawOrderByAsync(withDrawOrderConditionVO, queryCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销止损止盈出错，错误原因：" + ex.Message);
            }

        }
        /// <summary>
        /// SynchronizationContext.Send is synchronous. The worker thread waits until
        /// withDrawOrderMessage, including any modal dialog it opens, has finished on the UI
        /// thread.
        /// </summary>
        private void withDrawOrderCallback(object o)
        {
            // callback在非UI线程上调用，需要通过SynchronizationContext 类回调UI线程 
            SendOrPostCallback resultCallBack = new SendOrPostCallback(withDrawOrderMessage);
            synchronizationContest.Send(resultCallBack, o);
        }
        private void withDrawOrderMessage(object o)
        {
            try
            {
                //接收响应数据 
                WithDrawOrderResponseVO withDrawOrderResponse = (WithDrawOrderResponseVO)o;
                // A non-null response with RetCode of zero or more counts as success.
                if (withDrawOrderResponse != null && withDrawOrderResponse.Result.RetCode >= 0)
                {
                    //成功
                    if (MyMessageBox.Show("撤销委托操作成功！", "提示", MessageBoxButtons.OK, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon")) == DialogResult.OK)
                    {
                        // The refresh runs only after the success box returns OK. It requeries the
                        // F2 orders, reloads the firm information label and marks the home page
                        // for refresh.
                        QueryMuchOrderF2();
                        QueryFirmInfoLable();
                        UpdateRefreshFlag();//刷新首页数据
                    }
                }
                else
                {
                    //提示失败原因
                    if (ReactSetInfo.FailShowDialog)
                    {
                        MyMessageBox MyMessageDialog = new MyMessageBox(withDrawOrderResponse.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)(ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon")));
                        MyMessageDialog.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销止损止盈结果出错，错误原因：" + ex.Message);
            }
        }


        /// <summary>
        ///开线程查询市价委托
        /// </summary>
        private void QueryMuchOrderF2()
        {
            // QueryMuchOrderF2 and QueryOrderF2 differ only in the service method they call
            // (QueryMuchAllOrderAsync versus QueryAllOrderAsync). Both feed FillOrderCallbackF2.
            // The service is created on first use and kept in orderQueryServiceF2 for later calls.
            WaitCallback queryCallback = new WaitCallback(FillOrderCallbackF2);
            if (orderQueryServiceF2 == null)
            {
                orderQueryServiceF2 = new AllOrderQueryService();
            }
            try
            {
                orderQueryServiceF2.QueryMuchAllOrderAsync(queryCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询委托数据出错，错误原因：" + ex.Message);
            }

        }
        //查询市价委托
        private void QueryOrderF2()
        {
            WaitCallback queryCallback = new WaitCallback(FillOrderCallbackF2);
            if (orderQueryServiceF2 == null)
            {
                orderQueryServiceF2 = new AllOrderQueryService();
            }
            try
            {
                orderQueryServiceF2.QueryAllOrderAsync(queryCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询委托数据出错，错误原因：" + ex.Message);
            }

        }

        /// <summary>
        /// Same hand-off as withDrawOrderCallback: the query result is passed through Send so that
        /// FillOrderF2 touches the grid only on the UI thread.
        /// </summary>
        private void FillOrderCallbackF2(object o)
        {
            // callback在非UI线程上调用，需要通过SynchronizationContext 类回调UI线程 
            SendOrPostCallback resultCallBack = new SendOrPostCallback(FillOrderF2);
            synchronizationContest.Send(resultCallBack, o);
        }
        public void FillOrderF2(object o)
        {
            // A null result, or an empty list below, leaves the grid showing its previous rows.
            if (o == null)
            {
                return;
            }
            try
            {
                List<OrderInfoCollectionVO> orderCollectionVOList = (List<OrderInfoCollectionVO>)o;
                if (orderCollectionVOList.Count > 0)
                {
                    orderDataSetF2 = GetOrderDataSet(orderCollectionVOList, dictOrderColumnInfoF2);
                    if (orderDataSetF2 != null)
                    {
                        //委托状态:(1、已委托，4、部份成交)；F2 列出指价单（委托类型为指价）
                        string sqlStr = " OrderStateVal='" + (int)EOrderInfoState.Already + "' and CommissionTypeVal='" + (int)ETradeType.Limit + "' and OrderTypeVal='" + (int)ESettleBasis.No + "' or OrderStateVal='" + (int)EOrderInfoState.SoftPart + "' and CommissionTypeVal='" + (int)ETradeType.Limit + "' and OrderTypeVal='" + (int)ESettleBasis.No + "'";

                        // DataTableSort returns a detached copy, sorted by OrderNo descending. The
                        // total row is added to that copy, so the cached orderDataSetF2 stays free
                        // of totals.
                        DataTable dTable = DataTableSort(orderDataSetF2.Tables["OrderTable"], sqlStr, "OrderNo", "Desc");
                        DataViewAddOrderSumF2(dTable.DefaultView);
                        dgvOrderF2.DataSource = dTable.DefaultView;
                        // Any row index stored by an earlier right-click may no longer match the
                        // new rows, so withdrawal stays off until the next right-click.
                        tsmWithDrawOrderF2.Enabled = false;
                        dTable.DefaultView.AllowDelete = true;//自动生成的DATA VIEW 是只读的，需要重新设置删除
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充市价委托datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// DataTable 排序
        /// </summary>
        /// <param name="dtable">目的DataTable</param>
        /// <param name="sql">过滤条件</param>
        /// <param name="columnName">排序列名</param>
        /// <param name="sortFld"></param>
        /// <returns></returns>
        private DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            // The extra "AutoID='100000'" term keeps a total row through the filter. Sorting on
            // AutoID first puts that row last, because null AutoID values sort before 100000 in
            // ascending order. When the source table has no AutoID column this Select throws, and
            // the catch below repeats the query with only the caller's filter and sort.
            DataRow[] dRow;
            try
            {
                dRow = dtable.Select(sql + " or AutoID='100000' ", " AutoID ASC, " + columnName + " " + sortFld);

            }
            catch (Exception)
            {
                //返回{合计}列时，因为无列名，排序出错暂时用次方法
                dRow = dtable.Select(sql, columnName + " " + sortFld);
            }
          
            // Clone copies the schema without rows, and ImportRow copies each selected row in
            // sorted order. The result is an independent table, so changes made to it later never
            // reach the source DataSet.
            DataTable newTable = dtable.Clone();
            newTable.Clear();
            for (int i = 0; i < dRow.Length; i++)
            {
                newTable.ImportRow(dRow[i]);
            }
            return newTable;
        }

        /// <summary>
        /// 在市价委托数据视图中添加合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddOrderSumF2(DataView dataView)
        {
            //先删除表格中的合计行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
            {
                // Reached when the last row is a total row left from an earlier pass. Otherwise
                // the loop below scans every row for rows named with ReaderResourceObject.TOTAL
                // and deletes them.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int j = 0; j < dataView.Count; j++)
                {
                    if (dataView[j].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(j);
                    }
                }
            }
            // A total is built only when more than one row remains, which matches the one-row rule
            // in dgvOrderF2_CellMouseDown. Quantity is summed as Int64, and margin and fee are
            // summed as double.
            if (dataView.Count > 1)
            {
                //核算当前页的合计
                dataView.AllowNew = true;
                Int64 dQtySum = 0;
                double dMargin = 0;
                double dAF = 0;
                // Adds AutoID to the copied table when it is missing. Existing data rows get null
                // there, which is what lets the AutoID-first sort keep the total row last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(System.Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    dQtySum += (Int64)dataView[i].Row["OrderQuantity"];
                    dMargin += (double)dataView[i].Row["FrozenMargin"];
                    dAF += (double)dataView[i].Row["FrozenFee"];
                }
                string sTotalNum = ReaderResourceObject.TOTALNUM;
                // After AddNew the view count includes the new row, so Count - 1 is the number of
                // order rows. For example, three orders give Count 4 and the label is formatted
                // with 3 through TOTALNUM.
                DataRowView dr = dataView.AddNew();
                dr["CommodityName"] = ReaderResourceObject.TOTAL;
                dr["BuySellText"] = string.Format(sTotalNum, dataView.Count - 1);
                dr["OrderQuantity"] = dQtySum;
                dr["FrozenMargin"] = dMargin;
                dr["FrozenFee"] = dAF;
                dr["AutoID"] = 100000;//排在datatable最后一行保证当点击相应列的标题排序的时候实现总是在最后一行显示

                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
        }


        //当选中市价表格的列标题时排序事件
        private void dgvOrderF2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Does nothing before the first bind, or when the click is not on a real column.
            if (dgvOrderF2.DataSource == null)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            System.Data.DataView myDataView = (System.Data.DataView)dgvOrderF2.DataSource;
            try
            {
                // AutoID is sorted first so the total row stays at the bottom under any column
                // sort. If the bound table lacks AutoID, setting Sort throws and the catch sorts
                // by the clicked column alone.
                myDataView.Sort = " AutoID ASC, " + dgvOrderF2.Columns[e.ColumnIndex].Name.ToString() + this.initSort;
            }
            catch (Exception)
            {
                myDataView.Sort = " " + dgvOrderF2.Columns[e.ColumnIndex].Name.ToString() + this.initSort;
            }
            finally
            {
                // The direction flips in finally after every click, whichever column was clicked.
                // Clicking column A and then column B sorts B in the opposite direction to A.
                if (this.initSort == " ASC ")
                {
                    this.initSort = " Desc ";
                }
                else
                {
                    this.initSort = " ASC ";
                }
            }
        }

        #endregion
        #region F3.委托查询
        //初始化委托查询表格
        private void InitOrderColumnInfoF3()
        {
            // Traders (Firm) and members get different column files. For any other identity,
            // orderIniFileF3 keeps whatever value it already held before the section below is
            // read.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Firm)
            {
                orderIniFileF3 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactOrderInfoItemF3.ini"));
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                //交易员与会员列不一样
                orderIniFileF3 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactOrderMemberInfoItemF3.ini"));
            }
            Dictionary<string, string> orderDicF3 = orderIniFileF3.GetAllKeyValue("ReactOrderF3");

            this.dictOrderColumnInfoF3 = DataGridViewHandle.GetDataGridViewColumnInfo(orderDicF3);
            DataGridViewHandle.InitDataGridViewColumn(dgvOrderF3, dictOrderColumnInfoF3);
        }
        //初始化委托查询快捷菜单
        private void InitOrderContextMenuStripF3()
        {
            try
            {
                // Builds the same three entries as the F2 menu, bound to the F3 column dictionary
                // and handlers, so InitOrderColumnInfoF3 must run first.
                ToolStripMenuItem tsmShow = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOrderF3.Items.Add(tsmShow);
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictOrderColumnInfoF3)
                {
                    ColItemInfoVO vo = dictOrderColumnInfoF3[item.Key];
                    if (vo.DisplayType != 2)
                    {
                        ToolStripMenuItem tsmShowItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmShow.DropDownItems.Add(tsmShowItem);
                        if (vo.DisplayType == 0)
                        {
                            tsmShowItem.Checked = true;
                        }
                        else
                        {
                            tsmShowItem.Checked = false;
                        }
                        tsmShowItem.Click += new EventHandler(OrderStripMenuItemsF3_Click);
                    }
                }
                //保存列宽
                ToolStripMenuItem tsmRecodPlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripOrderF3.Items.Add(tsmRecodPlot);
                tsmRecodPlot.Click += new EventHandler(SaveOrderPlotF3_Click);

                //数据导出
                ToolStripMenuItem tsmExported = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripOrderF3.Items.Add(tsmExported);
                ToolStripMenuItem tsmExportedXls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmExported.DropDownItems.Add(tsmExportedXls);
                tsmExportedXls.Click += new EventHandler(OrderExportF3_Click);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化F3委托查询快捷菜单出错，错误原因：" + ex.Message);
            }
        }
        private void InitOrderComboData()
        {
            // Clearing first lets this method run repeatedly without duplicating entries.
            cboCommodityName.Items.Clear();
            cboBuySell.Items.Clear();
            cboOpenClose.Items.Clear();
            cboOrderState.Items.Clear();
            cboOrderType.Items.Clear();

            // Index 0 of every combo is the "show all" entry, which GetOrderSql treats as no
            // filter.
            cboCommodityName.Items.Add(ReaderResourceObject.SHOWALL);

            Dictionary<string, CommodityCollectionVO> dictCommodityVO = CommodityCollectionHandle.GetCommodityCollection() as Dictionary<string, CommodityCollectionVO>;
            if (dictCommodityVO != null)
            {
                foreach (KeyValuePair<string, CommodityCollectionVO> item in dictCommodityVO)
                {
                    // Several commodity ids can share a display name, so each name is added only
                    // once.
                    if (!cboCommodityName.Items.Contains(item.Value.CommodityName))
                    {
                        cboCommodityName.Items.Add(item.Value.CommodityName);
                    }
                }
            }
            // The order of these arrays matters: GetOrderSql uses a combo's SelectedIndex as the
            // column value. For example, the second buy/sell entry (index 1) filters on
            // BuySellVal='1'.
            string[] buySellStr = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("BUYSELL1"), ReaderResourceObject.GetResourceString("BUYSELL2") };
            string[] openCloseStr = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("Open"), ReaderResourceObject.GetResourceString("Close") };
            string[] orderTypeMemberStr = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("CommissionType1"), ReaderResourceObject.GetResourceString("CommissionType2") };
            string[] orderTypeTraderStr = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("CommissionType1") };
            string[] orderStateStr = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("OrderState1"), ReaderResourceObject.GetResourceString("OrderState2"), ReaderResourceObject.GetResourceString("OrderState3"), ReaderResourceObject.GetResourceString("OrderState4"), ReaderResourceObject.GetResourceString("OrderState5") };

            cboBuySell.Items.AddRange(buySellStr); cboOpenClose.Items.AddRange(openCloseStr);
            cboOrderState.Items.AddRange(orderStateStr);
            // Members get the one-entry order-type list and traders (Firm) get both entries. Any
            // other identity leaves cboOrderType with no items.
            EIdentity tradeType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            if (tradeType == EIdentity.Member)
            {
                cboOrderType.Items.AddRange(orderTypeTraderStr);
            }
            else if (tradeType == EIdentity.Firm)
            {
                cboOrderType.Items.AddRange(orderTypeMemberStr);
            }
            this.cboCommodityName.SelectedIndex = 0;
            this.cboOrderType.SelectedIndex = 0;
            this.cboBuySell.SelectedIndex = 0;
            this.cboOpenClose.SelectedIndex = 0;
            this.cboOrderState.SelectedIndex = 0;
        }

        //筛选条件改变，执行该方法
        private void cboF3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilters the last fetched F3 data set without a new server query; before the first
            // fill there is nothing to filter.
            if (orderDataSetF3 != null)
            {
                string sqlStr = GetOrderSql();

                DataTable dTable = DataTableSort(orderDataSetF3.Tables["OrderTable"], sqlStr, "OrderNo", "Desc");
                DataViewAddOrderSumF3(dTable.DefaultView);
                dgvOrderF3.DataSource = dTable.DefaultView;
            }
        }


        /// <summary>
        /// 控制gridview 项的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderStripMenuItemsF3_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOrderColumnInfoF3, dgvOrderF3);
        }

        /// <summary>
        /// 保存列宽到ini文件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrderPlotF3_Click(object sender, EventArgs e)
        {
            // Writes the F3 column state back to the same INI file and "ReactOrderF3" section it
            // was read from.
            DataGridViewHandle.SaveDataGridViewPlot(orderIniFileF3, "ReactOrderF3", dictOrderColumnInfoF3, dgvOrderF3);
        }
        /// <summary>
        /// 导出委托信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderExportF3_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvOrderF3);
        }

        #region 查询委托数据并填充
        /// <summary>
        ///开线程查询委托数据
        /// </summary>
        private void QueryMuchOrderF3()
        {
            // Mirrors QueryMuchOrderF2 with its own cached service, and results go to
            // FillOrderCallbackF3.
            WaitCallback queryCallback = new WaitCallback(FillOrderCallbackF3);
            if (orderQueryServiceF3 == null)
            {
                orderQueryServiceF3 = new AllOrderQueryService();
            }
            try
            {
                orderQueryServiceF3.QueryMuchAllOrderAsync(queryCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询委托数据F3出错，错误原因：" + ex.Message);
            }

        }
        //查询委托数据F3
        private void QueryOrderF3()
        {
            WaitCallback queryCallback = new WaitCallback(FillOrderCallbackF3);
            if (orderQueryServiceF3 == null)
            {
                orderQueryServiceF3 = new AllOrderQueryService();
            }
            try
            {
                orderQueryServiceF3.QueryAllOrderAsync(queryCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询委托数据F3出错，错误原因：" + ex.Message);
            }

        }
        /// <summary>
        /// Send blocks the query thread until FillOrderF3 has run on the UI thread.
        /// </summary>
        private void FillOrderCallbackF3(object o)
        {
            // callback在非UI线程上调用，需要通过SynchronizationContext 类回调UI线程 
            SendOrPostCallback resultCallBack = new SendOrPostCallback(FillOrderF3);
            synchronizationContest.Send(resultCallBack, o);
        }
        public void FillOrderF3(object o)
        {
            // As with F2, a null or empty list leaves the current F3 rows untouched.
            if (o == null)
            {
                return;
            }
            try
            {
                List<OrderInfoCollectionVO> orderCollectionVOList = (List<OrderInfoCollectionVO>)o;
                if (orderCollectionVOList.Count > 0)
                {

                    orderDataSetF3 = GetOrderDataSet(orderCollectionVOList, dictOrderColumnInfoF3);
                    if (orderDataSetF3 != null)
                    {
                        // The filter is rebuilt from the current combo selections, so a refresh
                        // keeps what the user has chosen.
                        string sqlStr = GetOrderSql();
                        DataTable dTable = DataTableSort(orderDataSetF3.Tables["OrderTable"], sqlStr, "OrderNo", "Desc");
                        DataViewAddOrderSumF3(dTable.DefaultView);
                        dgvOrderF3.DataSource = dTable.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充F3委托查询datagrideview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// The refresh goes through TabSelect with the configured button refresh time instead of
        /// querying directly.
        /// </summary>
        private void btnQueryF3_Click(object sender, EventArgs e)
        {
            TabSelect(Config.ButtonRefreshTime);
        }

        private string GetOrderSql()
        {
            // " 1=1 " is always true, so each selected filter can simply be appended with " and ".
            // With every combo on "show all" the whole table passes.
            string sqlStr = " 1=1 ";
            if (cboCommodityName.SelectedIndex > 0)
            {
                // Single quotes in the name are doubled so the expression stays valid. A name A'B
                // becomes CommodityName = 'A''B'.
                sqlStr += " and CommodityName = '" + cboCommodityName.Text.Replace("'", "''") + "'";
            }
            if (cboOrderType.SelectedIndex > 0)
            {
                // The combo's index doubles as the stored value. For example, picking the second
                // order state (index 2) adds OrderStateVal ='2'.
                sqlStr += " and CommissionTypeVal = '" + cboOrderType.SelectedIndex + "'";
            }
            if (cboOrderState.SelectedIndex > 0)
            {
                //0区分全部状态，未选择
                sqlStr += " and OrderStateVal ='" + cboOrderState.SelectedIndex + "' ";
            }
            if (cboBuySell.SelectedIndex > 0)
            {
                //0区分全部状态，未选择
                sqlStr += " and BuySellVal ='" + cboBuySell.SelectedIndex + "' ";
            }
            if (cboOpenClose.SelectedIndex > 0)
            {
                // The open/close combo filters on the OrderTypeVal column.
                sqlStr += " and OrderTypeVal = '" + cboOpenClose.SelectedIndex + "'";
            }
            return sqlStr;
        }
        #endregion

        private void btnResetF3_Click(object sender, EventArgs e)
        {
            // Puts every combo back on "show all" (index 0). This method starts no query of its
            // own.
            this.cboCommodityName.SelectedIndex = 0;
            this.cboOrderType.SelectedIndex = 0;
            this.cboOrderState.SelectedIndex = 0;
            this.cboBuySell.SelectedIndex = 0;
            this.cboOpenClose.SelectedIndex = 0;
        }
        #endregion

    }
}
