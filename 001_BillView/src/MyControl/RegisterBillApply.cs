/*
 * Shows a paged grid of registered bill applications that the user can filter by bill ID. The
 * grid's paging events, the search button and the reset button all end in QueryRegisterApplyBill.
 * It builds a condition from the grid's page index, its page size and the sortField/sortDirect
 * pair, and asks the service for results asynchronously. The service's callback moves onto the UI
 * thread through the owning BillForm's synchronization context. There FillRegisterBill turns the
 * returned list into a DataTable whose columns come from the dictionary that
 * InitRegisterBillApplyQueryColumnInfo loaded, then filters, sorts and binds it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BillView.MyControl
{
    /// <summary>
    ///  已注册仓单查询
    /// </summary>
    public partial class RegisterBillApply : UserControl
    {
        #region Init
        /// <summary>
        /// Owning form; it supplies the layout rectangles used by SetControl and SetLocation, the
        /// synchronization context the query callback sends to, and the icon for the throttle
        /// message.
        /// </summary>
        private BillForm billForm;

        /// <summary>
        /// INI file read by InitRegisterBillApplyQueryColumnInfo; kept as a field so the same file
        /// can also be handed to the context-menu setup.
        /// </summary>
        private UtilFile.INI.IniFile RegisterBillQueryIniFile;

        /// <summary>
        /// Unregister挂结果集关系
        /// Key:字段，Value：字段所需信息
        /// </summary>
        private Dictionary<string, VO.ColItemInfoVO> dictRegisterBillApplyQueryColumnInfo = new Dictionary<string, VO.ColItemInfoVO>();

        /// <summary>
        /// 排序方式 ;DESC 或者ASC (默认升序)
        /// </summary>
        private string sortDirect = "ASC";

        /// <summary>
        /// 排序字段 (默认为通知书编号)
        /// </summary>
        private string sortField = "BII";

        /// <summary>
        /// Created here, and created again in QueryRegisterApplyBill if it is ever null.
        /// </summary>
        private BillService.Service.RegisterBillApplyService registerBillApplyQueryService = new BillService.Service.RegisterBillApplyService();

        /// <summary>
        /// Time the search button last started a query; MinValue lets the first click through,
        /// since its gap to now is far above any throttle interval.
        /// </summary>
        private DateTime buttonLastTime = DateTime.MinValue;

        /// <summary>
        /// InitializeComponent must come first, because LoadUnRegisterDelegate reaches into the
        /// grid's inner view and paging events, which exist only after the designer code has run.
        /// </summary>
        public RegisterBillApply(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;
            LoadUnRegisterDelegate();
        }


        /// <summary>
        /// 加载委托事件
        /// </summary>
        private void LoadUnRegisterDelegate()
        {
            // The menu is attached to the inner grid rather than the paging wrapper, so it opens
            // over the rows; its items are filled later from the column info.
            this.dgvRegisterBillApply.dgvDefine.ContextMenuStrip = this.contextMenuStripUnRegisterBill;
            // Each paging handler adjusts PageIndex and then re-queries; LastPage here means the
            // previous page, while EndPage jumps to the final one.
            this.dgvRegisterBillApply.FirstPage_Clicks += FirstPageClick;
            this.dgvRegisterBillApply.LastPage_Clicks += LastPageClick;
            this.dgvRegisterBillApply.NextPage_Clicks += NextPageClick;
            this.dgvRegisterBillApply.EndPage_Clicks += EndPageClick;
            this.dgvRegisterBillApply.Go_Clicks += GoClick;
        }

        private void RegisterBillApplyQuery_Load(object sender, EventArgs e)
        {
            // Overrides the designer's 10; each query sends NumPerPage to the server as the page
            // size.
            this.dgvRegisterBillApply.NumPerPage = 40;
            this.SetControlText();  //设置控件文本
            this.SetColor();        //设置控件色调
            this.SetFont();         //设置控件字体
            this.SetLocation();
            Library.DataGridViewHandle.SetDgvStyle(this.dgvRegisterBillApply);
        }

        /// <summary>
        /// Only the label and the search button get localized text; the reset button keeps its
        /// designer text.
        /// </summary>
        private void SetControlText() 
        {
            labBillID.Text = Library.ReaderResourceObject.GetResourceString("BillID");
            btnQuery.Text = Library.ReaderResourceObject.GetResourceString("SearchNow");

        }

        /// <summary>
        /// Colors come from the shared palette; on both buttons the mouse-down color is the same as
        /// the normal back color.
        /// </summary>
        private void SetColor() 
        {
            txtBillID.BackColor = SYSCommon.Library.SysColors.TextBoxBackColor;
            txtBillID.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            txtBillID.BorderColor = SYSCommon.Library.SysColors.TextBoxBorderColor;

            btnQuery.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQuery.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQuery.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQuery.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            btnReset.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;

            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
        }

        private void SetFont() 
        {
            labBillID.Font = Library.BillFont.SixTeenFont;
            txtBillID.Font = Library.BillFont.SixTeenFont;
            btnQuery.Font = Library.BillFont.FourTeenFont;
            btnReset.Font = Library.BillFont.FourTeenFont;
        }

        /// <summary>
        /// Applies a saved rectangle from the form's layout table, keyed first by this control's
        /// section name and then by the child's Name; if either key is missing the child keeps its
        /// designer bounds.
        /// </summary>
        private void SetControl(Control control)
        {
            if (billForm.ControlsRectangle.ContainsKey("RegisterBillApply") && billForm.ControlsRectangle["RegisterBillApply"].ContainsKey(control.Name))
            {
                control.Location = new Point(billForm.ControlsRectangle["RegisterBillApply"][control.Name].X, billForm.ControlsRectangle["RegisterBillApply"][control.Name].Y);
                control.Size = new Size(billForm.ControlsRectangle["RegisterBillApply"][control.Name].Width, billForm.ControlsRectangle["RegisterBillApply"][control.Name].Height);
            }
        }

        /// <summary>
        /// Saved bounds are applied first, then the text box and buttons are realigned against the
        /// label, so only their saved X values survive.
        /// </summary>
        private void SetLocation()
        {
            this.SetControl(this.labBillID);
            this.SetControl(this.txtBillID);
            this.SetControl(this.btnQuery);
            this.SetControl(this.pnlFilter);
            this.SetControl(this.btnReset);
            // Y is recomputed from the label and this control's own height rather than taken from
            // the layout table.
            this.txtBillID.Location = new Point(this.txtBillID.Location.X, Library.FormStyleConfig.CalculateY(this.labBillID, this.txtBillID.Height));
            this.btnQuery.Location = new Point(this.btnQuery.Location.X, Library.FormStyleConfig.CalculateY(this.labBillID,this.btnQuery.Height));
            this.btnReset.Location = new Point(this.btnReset.Location.X, Library.FormStyleConfig.CalculateY(this.labBillID, this.btnReset.Height));
            // Only the grid's location comes from the layout table, not its size, and unlike
            // SetControl there is no presence check, so the section and the dgvRegisterBillApply
            // key are required here.
            this.dgvRegisterBillApply.Location = new Point(billForm.ControlsRectangle["RegisterBillApply"]["dgvRegisterBillApply"].X, billForm.ControlsRectangle["RegisterBillApply"]["dgvRegisterBillApply"].Y);
        }
        private void FirstPageClick(object sender, EventArgs e)
        {
            // Page indexes are one-based throughout.
            this.dgvRegisterBillApply.PageIndex = 1;
            QueryRegisterApplyBill();
        }

        /// <summary>
        /// Steps back one page and clamps at 1, so clicking it while on page 1 simply re-queries
        /// page 1.
        /// </summary>
        private void LastPageClick(object sender, EventArgs e)
        {
            this.dgvRegisterBillApply.PageIndex--;
            if (this.dgvRegisterBillApply.PageIndex <= 0)
            {
                this.dgvRegisterBillApply.PageIndex = 1;
            }
            QueryRegisterApplyBill();
        }

        /// <summary>
        /// Steps forward one page; past PageCount it undoes the step and warns instead of querying.
        /// Example: on page 5 of 5 the index becomes 6, exceeds 5, goes back to 5, and only the
        /// message shows.
        /// </summary>
        private void NextPageClick(object sender, EventArgs e)
        {
            this.dgvRegisterBillApply.PageIndex++;
            if (this.dgvRegisterBillApply.PageIndex > this.dgvRegisterBillApply.PageCount)
            {
                this.dgvRegisterBillApply.PageIndex--;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("AlreadyMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryRegisterApplyBill();
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            // Jumps to the last page the grid reports through PageCount, then re-queries.
            this.dgvRegisterBillApply.PageIndex = this.dgvRegisterBillApply.PageCount;
            this.QueryRegisterApplyBill();
        }

        private void GoClick(object sender, EventArgs e)
        {
            // StrToLong returns -1 for text that is not a number; page numbers start at 1.
            if (UtilCommon.ConvertType.StrToLong(this.dgvRegisterBillApply.SearchPage) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("确保输入为数字", Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            // The current page is saved so an out-of-range entry can be rolled back. Example: on
            // page 2 of 4, typing 9 sets 9, exceeds 4, restores 2 and warns; typing 3 queries page
            // 3.
            long currentPage = this.dgvRegisterBillApply.PageIndex;
            this.dgvRegisterBillApply.PageIndex = UtilCommon.ConvertType.StrToLong(this.dgvRegisterBillApply.SearchPage);
            if (this.dgvRegisterBillApply.PageIndex > this.dgvRegisterBillApply.PageCount)
            {
                this.dgvRegisterBillApply.PageIndex = currentPage;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            this.QueryRegisterApplyBill();
        }

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from this dictionary.
        /// If the section is empty, the table has no columns and the grid shows no data.
        /// The grid's right-click menu is filled from the same columns.
        /// </summary>
        internal void InitRegisterBillApplyQueryColumnInfo()
        {
            //查询字段头信息 
            RegisterBillQueryIniFile = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "BillModule/Config/BillItems/", @"RegisterBillApply.ini"));
            // Each key/value pair in the RegisterBillApply section becomes one column description;
            // the path is built from the application base directory, not the current directory.
            Dictionary<string, string> dict = RegisterBillQueryIniFile.GetAllKeyValue("RegisterBillApply");
            //把dictionary字符串转换dictionary<字段名,字段信息>
            dictRegisterBillApplyQueryColumnInfo = BillView.Library.DataGridViewHandle.GetDataGridViewColumnInfo(dict);
            // The grid columns and the context menu are built from the same dictionary that later
            // shapes the DataTable, so their column names match.
            BillView.Library.DataGridViewHandle.InitDataGridViewColumn(this.dgvRegisterBillApply.dgvDefine, dictRegisterBillApplyQueryColumnInfo);
            BillView.Library.DataGridViewHandle.InitContextMenuStrip(this.contextMenuStripUnRegisterBill, RegisterBillQueryIniFile, "RegisterBillApply", dictRegisterBillApplyQueryColumnInfo, this.dgvRegisterBillApply.dgvDefine);
        }

        /// <summary>
        /// 未注册查询信息数据集
        /// </summary>
        private DataSet registerBillApplyDataSet;

        public void QueryRegisterApplyBill()
        {
            
            // Paging buttons stay disabled while the request is pending; FillRegisterBill enables
            // them again once a DataSet has been built.
            dgvRegisterBillApply.DisableBtn();
            WaitCallback queryUnRegisterCallBack = FillRegisterBillApplyCallback;
            BillService.VO.RegisterBillApplyConditionVO queryConditionVO = new BillService.VO.RegisterBillApplyConditionVO();
            queryConditionVO.CurrentPag = this.dgvRegisterBillApply.PageIndex;
            // desc in any letter case gives flag 1; every other value, including the default ASC,
            // gives 0.
            if ("desc".Equals(this.sortDirect.ToLowerInvariant()))
            {
                queryConditionVO.IsAscDesc = 1;
            }
            else
            {
                queryConditionVO.IsAscDesc = 0;
            }
            queryConditionVO.PagNum = this.dgvRegisterBillApply.NumPerPage;
            queryConditionVO.SortFiled = this.sortField;
            if (registerBillApplyQueryService == null)
                registerBillApplyQueryService = new BillService.Service.RegisterBillApplyService();
            try
            {
                // Only an exception thrown while starting the request is caught and logged here;
                // the results arrive later through the callback.
                registerBillApplyQueryService.QueryRegisterBillApplyByAsync(queryConditionVO,queryUnRegisterCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询未注册仓单出错，错误原因为：" + exception.Message);
            }
        }

        /// <summary>
        /// Runs on whichever thread the service calls back on; Send blocks that thread until
        /// FillRegisterBill has finished on the UI thread, so the controls are only touched from
        /// the thread that owns them.
        /// </summary>
        private void FillRegisterBillApplyCallback(object o)
        {
            SendOrPostCallback fill = FillRegisterBill;
            this.billForm.synchronizationContest.Send(fill, o);
        }

        public void FillRegisterBill(object o)
        {

            // A null result is ignored; any other object must be the list type cast below, and a
            // wrong type is caught and logged like any other failure.
            if (o == null)
            {
                return;
            }
            try
            {
                List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.RegisterBillApplyCollectionVO> registerBillApplyInfoList = (List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.RegisterBillApplyCollectionVO>)o;
                // Uses the column dictionary as it stands at this moment; if building fails the
                // method returns null and nothing is bound.
                registerBillApplyDataSet = GetUnRegisterBillDataSet(registerBillApplyInfoList, dictRegisterBillApplyQueryColumnInfo);
                if (registerBillApplyDataSet != null)
                {
                    dgvRegisterBillApply.EnableBtn();

                    string strWhere = GetRegisterBillSql();

                    // The BillID filter applies only to the rows of the page already fetched, not
                    // to the server query, and the page is sorted by BillID in the sortDirect the
                    // server was asked for. For example, text 123 gives " 1=1  and BillID ='123'".
                    DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(registerBillApplyDataSet.Tables["RegisterBillApplyTable"], strWhere, "BillID", this.sortDirect);
                    // The total comes from shared memory data rather than the list, so the pager
                    // reflects the server-side count even when the filter leaves fewer rows on
                    // screen.
                    this.dgvRegisterBillApply.TotalCount = BillService.BillMemoryData.GetInstance().RegisterBillApplytotalCount;
                    this.dgvRegisterBillApply.DataSource = dt.DefaultView;

                }
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充注册仓单申请datagrideview出错，错误原因：" + exception.Message);
            }
        }
        /// <summary>
        /// Builds a DataTable filter that starts with an always-true 1=1, so conditions can be
        /// appended with and; single quotes in the text are doubled so they stay inside the
        /// literal. Example: empty or blank text returns just " 1=1 ".
        /// </summary>
        private string GetRegisterBillSql()
        {
            string strWhere = " 1=1 ";

            if (!string.IsNullOrEmpty(this.txtBillID.Text.Trim()))
                strWhere += " and BillID ='" + this.txtBillID.Text.Replace("'", "''") + "'";

            return strWhere;
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A query starts only if more than Config.ButtonRefreshTime milliseconds have passed
            // since the last started one; the timestamp moves only when a query starts, so
            // rejected clicks do not extend the wait.
            if ((DateTime.Now - this.buttonLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                this.QueryRegisterApplyBill();
                this.buttonLastTime = DateTime.Now;
            }
            else
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this.billForm.Icon);
            }
        }

        /// <summary>
        /// 组装成dataset
        /// </summary>
        /// <param name="registerBillApplyInfoList"></param>
        /// <param name="dictOrderColumnInfo"></param>
        private DataSet GetUnRegisterBillDataSet(List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.RegisterBillApplyCollectionVO> registerBillApplyInfoList, Dictionary<string, VO.ColItemInfoVO> dictOrderColumnInfo)
        {
            //第一步，添加table
            DataSet ds = new DataSet();
            // The table name must stay RegisterBillApplyTable, because FillRegisterBill looks the
            // table up by that name.
            DataTable dataTable = new DataTable("RegisterBillApplyTable");
            try
            {
                // One column per dictionary entry, typed from the entry's DataType and added in
                // dictionary order; any exception here is caught below and turns into a null
                // result.
                foreach (var colItemInfo in dictOrderColumnInfo)
                {
                    Type columnType = BillView.Library.DataGridViewHandle.GetColumnType(colItemInfo.Value.DataType);
                    DataColumn dataColumn = new DataColumn(colItemInfo.Key, columnType );
                    dataTable.Columns.Add(dataColumn);
                }
                ds.Tables.Add(dataTable);
                //将list逐行添加
                for (int i = 0; i < registerBillApplyInfoList.Count;i++ )
                {
                    BillProtocol.Zenvovel.VO.BillResultCollectionVO.RegisterBillApplyCollectionVO registerBillApplyCollectionVO = registerBillApplyInfoList[i];
                    DataRow dataRow = dataTable.NewRow();
                    // Each value is copied only if the configured columns include it, so the INI
                    // section decides which fields appear; Unit is filled from CommodityUnit and
                    // LastApplyTime from UpdateTime.
                    if (dataTable.Columns.Contains("BillID"))//仓单号
                    {
                        dataRow["BillID"] = registerBillApplyCollectionVO.BillID;
                    }
                    if (dataTable.Columns.Contains("BreedName"))//品种名称
                    {
                        dataRow["BreedName"] = registerBillApplyCollectionVO.BreedName;
                    }
                    if (dataTable.Columns.Contains("WarehouseID"))//仓库名称
                    {
                        dataRow["WarehouseID"] = registerBillApplyCollectionVO.WarehouseID;
                    }
                    if (dataTable.Columns.Contains("CommodityQty"))//质押数量
                    {
                        dataRow["CommodityQty"] = registerBillApplyCollectionVO.CommodityQty;
                    }
                    if (dataTable.Columns.Contains("Unit"))//单位
                    {
                        dataRow["Unit"] = registerBillApplyCollectionVO.CommodityUnit;
                    }
                    if (dataTable.Columns.Contains("BillStyle"))//仓单类型
                    {
                        // BillStyle shows localized text looked up by appending the type code to
                        // BillStyle, while BillStyleValue keeps the raw code. Example: type 2
                        // looks up the resource key BillStyle2.
                        dataRow["BillStyle"] = Library.ReaderResourceObject.GetResourceString(string.Format("BillStyle{0}", registerBillApplyCollectionVO.BillType));
                    }
                    if (dataTable.Columns.Contains("BillStyleValue"))//仓单类型值
                    {
                        dataRow["BillStyleValue"] = registerBillApplyCollectionVO.BillType;
                    }
                    if (dataTable.Columns.Contains("WarehouseVoucherID"))//仓单编号
                    {
                        dataRow["WarehouseVoucherID"] = registerBillApplyCollectionVO.WarehouseVoucherID;
                    }
                    if (dataTable.Columns.Contains("CreateTime"))//提交时间
                    {
                        dataRow["CreateTime"] = registerBillApplyCollectionVO.CreateTime;
                    }
                    if (dataTable.Columns.Contains("LastApplyTime"))//最后处理时间
                    {
                        dataRow["LastApplyTime"] = registerBillApplyCollectionVO.UpdateTime;
                    }
                    if (dataTable.Columns.Contains("ApplyStatus"))//申请状态
                    {
                        dataRow["ApplyStatus"] = registerBillApplyCollectionVO.ApplyStatus;
                    }
                    if (dataTable.Columns.Contains("ApplyMessage"))//不据理由
                    {
                        dataRow["ApplyMessage"] = registerBillApplyCollectionVO.ApplyMessage;
                    }
                    dataTable.Rows.Add(dataRow);
                }

                // An empty list still yields a DataSet holding the column-only table, so binding
                // it clears the grid instead of leaving old rows.
                return ds;

            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取注册仓单申请dataset出错，错误原因：" + exception.Message);
                // Null tells FillRegisterBill to skip binding.
                return null;
            }

        }
        #endregion

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Re-queries only if there was text to clear, so a click on an empty box does nothing;
            // this path does not go through the search button's throttle.
            if (!string.IsNullOrEmpty(this.txtBillID.Text))
            {
                this.txtBillID.Text = string.Empty;
                this.QueryRegisterApplyBill();
            }
        }
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and backspace (char 8); every other key, including Enter,
            // is swallowed.
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9')
                    || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
        }
    }
}
