/*
 * Shows a delivery application dialog for one holding, whose details the caller sets through the
 * public properties before showing the form. On Load it sets captions, colours, fonts and layout,
 * then fills the value labels. With BuySell 1 it hides the bill grid and compacts the form. With
 * BuySell 2 it builds grid columns from DeliveryBill.ini and queries bills asynchronously. Both
 * the bill query and the apply request return through callbacks that are marshalled to the UI
 * thread with mainForm.synchronizationContest.Send before any control is touched.
 * IsButtonOkOrCancel becomes true only after a successful apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ZenvovelDIYForm;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using ReactTradeView.Library;
using ReactTradeView.VO;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace ReactTradeView.Delivery
{
    public partial class DeliveryApplyForm : MyForm
    {
        /// <summary>
        /// Owning main form; supplies the ControlsRectangle layout table and the synchronization
        /// context that every async result is sent through.
        /// </summary>
        private MainForm mainForm;
        private DeliveryBillQueryService deliveryBillQueryService = new DeliveryBillQueryService();
        /// <summary>
        /// Column definitions keyed by column name, filled by InitDeliveryBillColumnInfo;
        /// GetDeliveryBill creates one DataTable column per entry, so the grid columns and table
        /// columns line up by name.
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictDeliveryBillColumnInfo = new Dictionary<string, ColItemInfoVO>();
        private DeliveryApplyService deliveryApplyService = new DeliveryApplyService();
        /// <summary>
        /// Backing fields for the public properties below; Load reads them to fill labels and pick
        /// the buy or sell layout, so they must be set before the form is shown.
        /// </summary>
        private long holdID;
        private long buySell;
        private string commodityName;
        private long holdQty;
        private string commodityID;
        private string unit;
        private long buyQty;
        private double buyPrice;
        private double premium;
        /// <summary>
        /// Semicolon-joined IDs of the ticked bills, rebuilt by GetBillInfo and sent by
        /// DeliveryApply; on the BuySell 1 path it stays empty.
        /// </summary>
        private string strBillID = string.Empty;
        /// <summary>
        /// Exposed as IsButtonOkOrCancel; set true only in DeliveryApplyResult on success and false
        /// on Escape, so the caller can tell whether an apply went through.
        /// </summary>
        private bool isButtonOKOrCancel;
        private IniFile deliveryBillIniFile;
        /// <summary>
        /// Latest bill query result; DeliveryBillResult binds its DeliveryBillTable to the grid
        /// through a new DataView.
        /// </summary>
        DataSet deliveryBillDataSet;
        /// <summary>
        /// Button positions captured in the constructor; only their X values are reused when the
        /// buy layout moves the buttons. Both points take their Y from btnClose.
        /// </summary>
        Point pointApply;
        Point pointClose;

        public DeliveryApplyForm(MainForm mainForm)
        {
            // Must run before the points below are read, since the button locations come from the
            // designer code.
            InitializeComponent();
            this.mainForm = mainForm;
            pointApply = new Point(this.btnApply.Location.X, this.btnClose.Location.Y);
            pointClose = new Point(this.btnClose.Location.X, this.btnClose.Location.Y);
        }

        private void DeliveryApply_Load(object sender, EventArgs e)
        {
            DataGridViewHandle.SetDgvStyle(this.dgvDeliveryBill);
            SetControlText();
            SetColor();
            SetFont();
            // SetLocation sets the full form Width and Height, so it has to run before the BuySell
            // 1 block below subtracts from that height.
            SetLocation();
            this.SetLabTex();

            //买卖标示为买
            if (this.BuySell == 1)
            {
                this.dgvDeliveryBill.Visible = false;
                this.labAlreadySelectBill.Visible = false;
                this.labAlreadySelectBillValue.Visible = false;
                this.labAlreadySelectCount.Visible = false;
                this.labAlreadySelectCountValue.Visible = false;

                this.labUnit.Visible = false;
                this.labUnitValue.Visible = false;

                this.labDeliveryQty.Visible = false;
                this.labDeliveryQtyValue.Visible = false;
                // Shrinks by the scaled equivalent of 260 units, puts both buttons 70 pixels above
                // the new bottom, and lifts the premium, total and price rows 74 pixels into the
                // space of the hidden rows, e.g. designer Y 196 becomes 122.
                this.Height -= SYSCommon.Library.ControlLayout.ResizelHeight(260);
                this.btnApply.Location = new System.Drawing.Point(pointApply.X, this.Height - 70);
                this.btnClose.Location = new System.Drawing.Point(pointClose.X, this.Height - 70);

                this.lblDayPremium.Location = new Point(this.lblDayPremium.Location.X, this.lblDayPremium.Location.Y - 74);
                this.lblDayPremiumValue.Location = new Point(this.lblDayPremiumValue.Location.X, this.lblDayPremiumValue.Location.Y - 74);
                this.lblTotal.Location = new Point(this.lblTotal.Location.X, this.lblTotal.Location.Y - 74);
                this.lblTotalValue.Location = new Point(this.lblTotalValue.Location.X, this.lblTotalValue.Location.Y - 74);
                this.lblPrice.Location = new Point(this.lblPrice.Location.X, this.lblPrice.Location.Y - 74);
                this.lblPriceValue.Location = new Point(this.lblPriceValue.Location.X, this.lblPriceValue.Location.Y - 74);
              
            }

            // Delivery quantity is HoldQty times the commodity Unit, e.g. HoldQty 5 and Unit 10
            // give "50"; if the commodity is not in the collection both labels keep "0".
            // GetBillInfo later compares the ticked bills against this label.
            if (this.BuySell == 2)
            {
                Dictionary<string, ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.CommodityCollectionVO> dictCmi = (Dictionary<string, ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (dictCmi != null && dictCmi.ContainsKey(this.CommodityID))
                {
                    this.labUnitValue.Text = dictCmi[this.CommodityID].Unit.ToString();
                    labDeliveryQtyValue.Text = (this.HoldQty * dictCmi[this.CommodityID].Unit).ToString();
                }
                // Columns must exist before the query, because GetDeliveryBill builds the result
                // table from dictDeliveryBillColumnInfo when the answer arrives.
                this.InitDeliveryBillColumnInfo();
                this.QueyDeliveryBill();
            }
        }

        private void SetFont()
        {
            // Only direct children of the panel get the font; controls nested deeper keep their
            // own.
            foreach (Control c in panDeliveryApply.Controls)
            {
                c.Font = ReactTradeView.Library.ReactFont.SixTeenFont;
            }
        }
        //从xml文件中读控件信息

        private void SetControl(Control control)
        {
            // A control is moved and resized only when the layout table has both the
            // "DeliveryApply" entry and the control's Name; otherwise its designer position and
            // size stay.
            if (mainForm.ControlsRectangle.ContainsKey("DeliveryApply")
                && mainForm.ControlsRectangle["DeliveryApply"].ContainsKey(control.Name))
            {
                control.Location = new Point(mainForm.ControlsRectangle["DeliveryApply"][control.Name].X, mainForm.ControlsRectangle["DeliveryApply"][control.Name].Y);
                control.Size = new Size(mainForm.ControlsRectangle["DeliveryApply"][control.Name].Width, mainForm.ControlsRectangle["DeliveryApply"][control.Name].Height);
            }
        }

        private void SetLocation()
        {
            // Resets the form to the scaled 468 by 549 size each time it runs, including when
            // button2_Click reloads the layout.
            this.Width = SYSCommon.Library.ControlLayout.ResizeWidth(468);
            this.Height = SYSCommon.Library.ControlLayout.ResizelHeight(549);

            SetControl(panDeliveryApply);
            foreach (Control controls in panDeliveryApply.Controls)
            {
                SetControl(controls);
            }
        }

        public void InitDeliveryBillColumnInfo()
        {
            // Reads every key of the "DeliveryBill" section of
            // ReactModule/Config/ReactItems/DeliveryBill.ini under the application base directory,
            // turns them into column infos and creates the grid columns from the same dictionary.
            this.deliveryBillIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "DeliveryBill.ini"));
            Dictionary<string, string> dict = this.deliveryBillIniFile.GetAllKeyValue("DeliveryBill");
            this.dictDeliveryBillColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dict);
            DataGridViewHandle.InitDataGridViewColumn(this.dgvDeliveryBill, this.dictDeliveryBillColumnInfo);
        }

        private void SetLabTex()
        {
            this.labHoldIDValue.Text = this.HoldID.ToString();
            // The direction text comes from the resource key "BUYSELL" plus the numeric value,
            // e.g. BUYSELL2.
            this.labBuySellValue.Text = ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", this.BuySell));
            this.labCommodityNameValue.Text = this.CommodityName;

            Dictionary<string, ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.CommodityCollectionVO> dictCmi = (Dictionary<string, ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (dictCmi != null && dictCmi.ContainsKey(this.CommodityID))
            {
                // Uses BuyQty, not HoldQty. Example with BuyQty 3, Unit 10, BuyPrice 2500: hold
                // count "3(30" plus the commodity unit and ")", total 2500 × 3 × 10 = 75000
                // followed by the currency suffix.
                this.labHoldCountValue.Text = string.Format("{0}({1}{2})", this.buyQty, this.buyQty * dictCmi[this.CommodityID].Unit, dictCmi[this.CommodityID].CommodityUnit);
                this.lblTotalValue.Text = (this.BuyPrice * this.BuyQty*dictCmi[this.CommodityID].Unit) +"元";
                this.lblPriceValue.Text = this.BuyPrice+"元/"+dictCmi[this.CommodityID].CommodityUnit;
            }

            // The premium is shown whether or not the commodity lookup above succeeded.
            this.lblDayPremiumValue.Text = this.DailyPremium.ToString();
        }

        private void SetControlText()
        {
            // Replaces the designer captions with resource strings, so text edits belong in the
            // resources, not the designer.
            this.Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            this.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            this.labDeliveryApply.Text = ReaderResourceObject.GetResourceString("labDeliveryApply");

            this.labCommodityName.Text = ReaderResourceObject.GetResourceString("labCommodityName");
            this.labBuySell.Text = ReaderResourceObject.GetResourceString("labBuySellDirection");
            this.labHoldID.Text = ReaderResourceObject.GetResourceString("labHoldID");
            this.labDeliveryQty.Text = ReaderResourceObject.GetResourceString("labDeliveryQty");
            this.labAlreadySelectBill.Text = ReaderResourceObject.GetResourceString("labAlreadySelectBill");
            this.labAlreadySelectCount.Text = ReaderResourceObject.GetResourceString("labAlreadySelectCount");

            this.lblDayPremium.Text = ReaderResourceObject.GetResourceString("lblDayPremium");
            this.lblTotal.Text = ReaderResourceObject.GetResourceString("lblTotal");
            this.lblPrice.Text = ReaderResourceObject.GetResourceString("lblPrice");
            this.btnApply.Text = ReaderResourceObject.GetResourceString("MakeSure");
            this.btnClose.Text = ReaderResourceObject.GetResourceString("CANCEL");
        }

        private void SetColor()
        {
            this.TitleFontColor = SysColors.ForeColor;
            panDeliveryApply.ForeColor = SysColors.ForeColor;
            this.BackColor = SysColors.ShowDialogTopColor;
            this.MouseEnterBoxBackColor = SysColors.ScrollBarColor;
            this.TitleFontColor = SysColors.ForeColor;

            this.dgvDeliveryBill.BackgroundColor = SysColors.BackColor;
            panDeliveryApply.BackColor = SysColors.ShowDialogContentColor;

            // Hover and pressed colours are set through FlatAppearance, which the buttons use
            // because their FlatStyle is Flat.
            this.btnApply.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;//鼠标划过颜色
            this.btnApply.FlatAppearance.MouseDownBackColor = SysColors.SureButtonMouseMoveColor;
            this.btnApply.BackColor = SysColors.SureButtonBackColor;
            this.btnApply.ForeColor = SysColors.ButtonForeColor;

            this.btnClose.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            this.btnClose.FlatAppearance.MouseDownBackColor = SysColors.CancelButtonMouseMoveColor;
            this.btnClose.BackColor = SysColors.CancelButtonBackColor;
            this.btnClose.ForeColor = SysColors.ButtonForeColor;
        }

        private void QueyDeliveryBill()
        {   WaitCallback mWaitCallback = new WaitCallback(DeliveryBillCallBack);

            DeliveryBillQueryConditionVO deliveryBillQueryConditionVO = new DeliveryBillQueryConditionVO();
            deliveryBillQueryConditionVO.CommodityID = this.CommodityID;
            deliveryBillQueryConditionVO.DeliveryQty = this.holdQty;
            if (this.deliveryBillQueryService == null)
            {
                this.deliveryBillQueryService = new DeliveryBillQueryService();
            }
            try
            {
                this.deliveryBillQueryService.QueryDeliveryBillByAsync(deliveryBillQueryConditionVO,mWaitCallback);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询仓单出错，错误原因为：" + err.Message);
            }
        }

        private void DeliveryBillCallBack(object o)
        {
            // Send blocks the calling thread until DeliveryBillResult has run on the UI thread, so
            // the grid is filled before the callback returns.
            SendOrPostCallback mSendOrPostCallback = new SendOrPostCallback(DeliveryBillResult);
            mainForm.synchronizationContest.Send(mSendOrPostCallback, o);
        }

        private void DeliveryBillResult(object o)
        {
            try
            {
                // A null result makes GetDeliveryBill fail on Count; it logs and returns null, so
                // the grid is simply not bound.
                List<DeliveryBillCollectionVO> deliveryBillList = (List<DeliveryBillCollectionVO>)o;
                this.deliveryBillDataSet = this.GetDeliveryBill(deliveryBillList);
                if (this.deliveryBillDataSet != null)
                {
                    DataView dataViewDeliveryBill = new DataView(this.deliveryBillDataSet.Tables["DeliveryBillTable"]);
                    this.dgvDeliveryBill.DataSource = dataViewDeliveryBill;
                }
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充仓单查询datagridview出错，错误原因：" + err.Message);
            }
        }

        private DataSet GetDeliveryBill(List<DeliveryBillCollectionVO> deliveryBillList)
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable("DeliveryBillTable");

            try
            {
                // Column types come from each entry's DataType through GetColumnType.
                foreach (KeyValuePair<string, ColItemInfoVO> item in this.dictDeliveryBillColumnInfo)
                {
                    Type columnDataType = DataGridViewHandle.GetColumnType(item.Value.DataType);
                    
                    DataColumn column = new DataColumn(item.Key, columnDataType);
                    // The check box starts unticked: Mono formats an empty (DBNull) cell as DBNull, not false.
                    if (columnDataType == typeof(bool))
                    {
                        column.DefaultValue = false;
                    }
                    table.Columns.Add(column);
                }
                ds.Tables.Add(table);

                DataRow row;
                for (int i = 0; i < deliveryBillList.Count; i++)
                {
                    DeliveryBillCollectionVO tmpDeliveryCollectionVO = deliveryBillList[i];
                    row = table.NewRow();

                    // Only BillID and BillQty are filled from each bill; any other column, such as
                    // the check box, keeps its default. Code reading ticks casts Cells[0] to bool,
                    // so the first configured column is expected to be the check box.
                    if (table.Columns.Contains("BillID"))
                    {
                        row["BillID"] = tmpDeliveryCollectionVO.BillID;
                    }
                    if (table.Columns.Contains("BillQty"))
                    {
                        row["BillQty"] = tmpDeliveryCollectionVO.BillQty;
                    }
                    table.Rows.Add(row);
                }
                return ds;
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("整理仓单DataSet出错：" + err.Message);
                return null;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.BuySell == 2)
            {
                // Rows.Count is 0 when the query failed, returned nothing or has not come back
                // yet.
                if (this.dgvDeliveryBill.Rows.Count == 0)
                {
                    MyMessageBox.Show("仓单信息为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                    return;
                }
                else
                {
                    bool isCheck = false;
                    for (int i = 0; i < this.dgvDeliveryBill.Rows.Count; i++)
                    {
                        // EditedFormattedValue is read so a tick still being edited in the current
                        // cell counts too.
                        if ((bool)this.dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
                        {
                            isCheck = true;
                            break;
                        }
                    }

                    if (isCheck == false)
                    {
                        MyMessageBox.Show("请选择仓单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        return;
                    }
                    else
                    {
                        // GetBillInfo both checks the quantity and builds strBillID, so it must
                        // run before DeliveryApply.
                        if (!this.GetBillInfo())
                        {
                            MyMessageBox.Show("请确定选中仓单数量与交收数量一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                            return;
                        }
                    } 
                }
            }
            // The BuySell 1 path reaches this confirmation directly, sending an empty bill list.
            if (MyMessageBox.Show("您确定交收申请吗", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, this.Icon) == DialogResult.OK)
            {
                this.DeliveryApply();
            }
        }

        private void dgvDeliveryBill_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to left clicks on data rows of the check-box column; header clicks have
            // RowIndex -1.
            if (e.ColumnIndex != 0 || e.RowIndex < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            DataView dv = this.dgvDeliveryBill.DataSource as DataView;
            if (dv == null || dv.Count == 0)
            {
                return;
            }

            int selectRowCount = 0;
            double selectBillQty = 0;
            // Grid row i is read for each DataView row i, which relies on the grid having no extra
            // new-row line (AllowUserToAddRows is false). Example: ticks on bills with BillQty 20
            // and 30 show 2 bills and 50.
            for (int i = 0; i < dv.Count; i++)
            {
                if ((bool)this.dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
                {
                    selectRowCount++;
                    selectBillQty += ConvertType.StrToDouble(this.dgvDeliveryBill.Rows[i].Cells["BillQty"].Value.ToString());

                }
            }
            this.labAlreadySelectBillValue.Text = selectRowCount.ToString();
            this.labAlreadySelectCountValue.Text = selectBillQty.ToString();
        }

        /// <summary>
        /// Empty handler; the designer wires CellMouseDown to it, so it must stay while that hookup
        /// exists.
        /// </summary>
        private void dgvDeliveryBill_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        private bool GetBillInfo()
        {
            bool result = true;
            // Cleared on every call so repeated presses of btnApply do not append IDs again.
            this.strBillID = string.Empty;
            double selectBillQty = 0;
            for (int i = 0; i < this.dgvDeliveryBill.Rows.Count; i++)
	        {
		        if ((bool)this.dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
		        {
			         this.strBillID += this.dgvDeliveryBill.Rows[i].Cells["BillID"].Value.ToString() + ";";
                     selectBillQty += ConvertType.StrToDouble(this.dgvDeliveryBill.Rows[i].Cells["BillQty"].Value.ToString());
		        }
	        }
            // Drops the trailing separator, e.g. "B1;B2;" becomes "B1;B2". btnApply calls this
            // only after finding a tick, so the string is not empty here.
            strBillID = strBillID.Remove(strBillID.Length - 1);
            // Exact double comparison with the displayed delivery quantity: label 50 with ticks 20
            // + 30 passes, 20 alone fails. A label left at "0" can never match a nonzero
            // selection.
            if (selectBillQty != ConvertType.StrToDouble(this.labDeliveryQtyValue.Text.Trim()))
            {
                result = false;
            }
            return result;
        }

        private void DeliveryApply()
        {
            // The request carries HoldID, the joined bill IDs and holdQty in lots; the reply comes
            // back through DeliveryApplyCallBack.
            WaitCallback mWaitCallback = new WaitCallback(DeliveryApplyCallBack);

            DeliveryApplyConditionVO deliveryApplyconditionVO = new DeliveryApplyConditionVO();
            deliveryApplyconditionVO.HoldID = this.HoldID;
            
            deliveryApplyconditionVO.BillID = this.strBillID;
            deliveryApplyconditionVO.DeliveryQty = this.holdQty;
            if (this.deliveryApplyService == null)
            {
                this.deliveryApplyService = new DeliveryApplyService();
            }
            try
            {
                this.deliveryApplyService.DeliveryApplyByAsync(deliveryApplyconditionVO,mWaitCallback);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请出错，错误原因为：" + err.Message);
            }
        }

        private void DeliveryApplyCallBack(object o)
        {
            SendOrPostCallback mSendOrPostCallback = new SendOrPostCallback(DeliveryApplyResult);
            // Same blocking hand-off to the UI thread as the bill query.
            mainForm.synchronizationContest.Send(mSendOrPostCallback, o);
        }

        private void DeliveryApplyResult(object o)
        {
            try
            {
                DeliveryApplyResponseVO deliveryApplyResponseVO = (DeliveryApplyResponseVO)o;
                // Any RetCode of 0 or more counts as success; the flag is set before Close so the
                // caller sees it after the form closes.
                if (deliveryApplyResponseVO != null && deliveryApplyResponseVO.Result.RetCode >= 0)
                {
                    MyMessageBox.Show("交收申请成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, this.Icon);
                    this.isButtonOKOrCancel = true;

                    this.Close();
                }
                else
                {
                    // The server's message is shown and the form stays open so the user can adjust
                    // and try again.
                    MyMessageBox.Show(deliveryApplyResponseVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                }
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请错误：" + err.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing here leaves isButtonOKOrCancel unchanged, so it reads true only after a
            // successful apply.
            this.Close();
        }

        private void DeliveryApplyForm_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    // Escape clears the result flag explicitly before closing.
                    this.isButtonOKOrCancel = false;
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        #region Set Property

        /// <summary>
        /// Plain pass-through properties; none of them refreshes the labels, which are filled once
        /// in Load.
        /// </summary>
        public long HoldID
        {
            get { return this.holdID; }
            set { this.holdID = value; }
        }

        public long BuySell
        {
            get { return this.buySell; }
            set { this.buySell = value; }
        }

        public string CommodityName
        {
            get { return this.commodityName; }
            set { this.commodityName = value; }
        }

        public long HoldQty
        {
            get { return this.holdQty; }
            set { this.holdQty = value; }
        }

        public string CommodityID
        {
            get { return this.commodityID; }
            set { this.commodityID = value; }
        }

        public string Unit
        {
            get { return this.unit; }
            set { this.unit = value; }
        }

        public long BuyQty
        {
            get { return this.buyQty; }
            set { this.buyQty = value; }
        }
        public double BuyPrice
        {
            get { return this.buyPrice; }
            set { this.buyPrice = value; }
        }
        public double DailyPremium
        {
            get { return this.premium; }
            set { this.premium = value; }
        }

        /// <summary>
        /// Read by the caller after the dialog closes to learn whether the apply succeeded.
        /// </summary>
        public bool IsButtonOkOrCancel
        {
            get { return this.isButtonOKOrCancel; }
            set { this.isButtonOKOrCancel = value; }
        }

        #endregion

        /// <summary>
        /// button1 and button2 are hidden in the designer; button1 starts or stops the 300 ms
        /// timer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = !this.timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Reloads the control rectangles from ReactModule/Config/ReactTrade.xml into the main
            // form and reapplies them to this form.
            this.mainForm.ControlsRectangle = ControlsConfig.GetControlInfo("ReactModule/Config/ReactTrade.xml");
            SetLocation();
        }

 
        /// <summary>
        /// While the timer is enabled, every tick reloads and reapplies the layout through
        /// button2_Click.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.button2_Click(null, null);
        }
    }
}
