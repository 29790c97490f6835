/*
 * Runs a dialog for applying to delist and deliver a listed commodity. It fills its labels from a
 * DeliveryInfo and the shared commodity collection, lets the user pick a contract quantity and, on
 * the side equal to HQBuySell2, requires warehouse bills to be ticked in a grid. The Load handler
 * lays out, styles and fills the controls in a fixed order; for the HQBuySell1 side it then hides
 * the grid and shrinks the form. Each quantity change recomputes the expected payment and weight
 * and asks DeliveryBillQueryService for bills asynchronously; the reply passes through
 * mainForm.synchronizationContest before it is bound to the grid. The delivery button validates
 * the input, builds a SpotDeliveryApplyConditionVO and sends it through SpotDeliveryApplyService,
 * whose reply is handled the same way and closes the form on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using UtilFile.INI;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ZenvovelDIYForm;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using ReactTradeView.Library;
using ReactTradeView.VO;
using SYSCommon.Library;
using UtilCommon;

namespace ReactTradeView.DialogForm
{
    public partial class DelistDelivery : MyForm
    {
        #region 属性

        /// <summary>
        /// Owner form; it supplies the ControlsRectangle layout table and the
        /// synchronizationContest used to bring async replies back, so it must be non-null before
        /// Load runs.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Listing being delisted; its buySell text picks the bill-grid path, and its price and
        /// remaining quantity feed every calculation and the final request.
        /// </summary>
        private DeliveryInfo deliveryIno;
        //交收仓单查询sevice 
        private DeliveryBillQueryService deliveryBillQueryService = new DeliveryBillQueryService();

        //仓单信息
        private Dictionary<string, ColItemInfoVO> dictDeliveryBillColumnInfo = new Dictionary<string, ColItemInfoVO>();
        private IniFile deliveryBillIniFile;

        /// <summary>
        /// Comma-joined IDs of the ticked bills, rebuilt by GetBillInfo; it stays empty on the side
        /// that never shows the grid and is sent as is.
        /// </summary>
        private string strBillID = string.Empty;
        /// <summary>
        /// Contract size taken from commodity.Unit; quantity times this gives weight, and weight
        /// times the delivery price gives the expected payment. It stays 0 when the commodity is
        /// not found, so both figures then show 0.
        /// </summary>
        private double CtrtSize;
        private DataSet deliveryBillDataSet;

        /// <summary>
        /// Commodity ID copied from the listing in SetTextInfo; BindCustomerDianCha reads it, so
        /// that method must run afterwards.
        /// </summary>
        private string curCommodity = "";
        private string CommodityUnit = "";
        /// <summary>
        /// Full, untruncated quality text; the label may show a shortened form, and the tooltip
        /// shows this value.
        /// </summary>
        private string QualityStandard = string.Empty;

        /// <summary>
        /// Set false by Cancel and true once delivery input passes validation and again after a
        /// successful reply; callers read it through IsCloseButtonOKOrCancel after the dialog
        /// closes.
        /// </summary>
        private bool _IsCloseButtonOKOrCancel;

        /// <summary>
        /// 关闭按钮(确定和取消按钮)是否被点击过，（true表示已点击确定，反之亦然）
        /// </summary>
        public bool IsCloseButtonOKOrCancel
        {
            get { return _IsCloseButtonOKOrCancel; }
            set { _IsCloseButtonOKOrCancel = value; }
        }

        #endregion

        public DelistDelivery(MainForm mainForm, DeliveryInfo info)
        {
            // The title is assigned after InitializeComponent so it replaces the designer text;
            // all other setup waits for the Load event.
            InitializeComponent();
            this.Text = "摘牌交收";
            this.mainForm = mainForm;
            this.deliveryIno = info;
        }

        /// <summary>
        /// 绑定当前商品点差
        /// </summary>
        private void BindCustomerDianCha()
        {
            try
            {
                // Reads the shared commodity collection keyed by commodity ID; a null or empty
                // collection leaves the spread box at its designer value.
                var commodityList = CommodityCollectionHandle.GetCommodityCollection();
                if (commodityList == null || commodityList.Count == 0)
                {
                    return;
                }
                // Indexes the collection by curCommodity without a key check; a missing ID throws,
                // and the catch below only logs it, leaving the spread unchanged.
                nudDianCha.Value = ConvertType.StrToDecimal(commodityList[curCommodity].UserReactDefaultDotDiff.ToString());
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定点差出错，错误原因："+ex.Message);
            }
        }


        private void DelistDelivery_Load(object sender, EventArgs e)
        {
            //设置DataGridView样式
            DataGridViewHandle.SetDgvStyle(dgvDeliveryBill);
            //设置仓单DataGridView样式
            InitDeliveryBillColumnInfo();

            // The order matters: SetFont overrides fonts that SetColor does not touch, SetLocation
            // sets the form height that the shrink step below reduces, and SetTextInfo sets the
            // quantity, which raises ValueChanged and starts the first bill query.
            SetControlText();//加载多语言资源
            SetColor();//加载所有控件颜色
            SetFont();//加载所有控件字体大小
            SetLocation();//设置窗体控件位置
            SetTextInfo();//将摘牌信息填充到控件

            //如果是卖(也就是摘卖单买入)，则进行仓单查询；反之显示。
            if (this.deliveryIno.buySell == ReaderResourceObject.GetResourceString("HQBuySell1"))
            {
                this.dgvDeliveryBill.Visible = false;

                // Takes 200 scaled pixels off both the form and the panel to close the gap left by
                // the hidden grid, then re-anchors both buttons 90 pixels above the new bottom
                // edge.
                this.Height -= ControlLayout.ResizelHeight(200);
                pnContext.Height = pnContext.Height - ControlLayout.ResizelHeight(200);
                btnDelivery.Location = new System.Drawing.Point(btnDelivery.Location.X, Height -90);
                btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, Height -90);
            }

            //绑定当前商品的点差
            BindCustomerDianCha();

        }

        /// <summary>
        /// 将摘牌信息填充到控件
        /// </summary>
        private void SetTextInfo()
        {
            // With no listing every label keeps its designer placeholder text.
            if (deliveryIno != null)
            {
                this.lbOtherIDValue.Text = deliveryIno.otherID;
                this.lbBuySellValue.Text = deliveryIno.buySell;
                this.lbDeliveryValue.Text = deliveryIno.deliveryPrice;
                this.lbSurplusDelistQtyValue.Text = deliveryIno.surplusDelistQty;
                curCommodity = deliveryIno.commodityID; 
                //查找商品信息，进行商品信息填充
                CommodityCollectionVO commodity = null;
                Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                // Checks the key first, so an unknown commodity leaves the name, quality and unit
                // labels as they are and CtrtSize at 0.
                if (commodityCollection != null && commodityCollection.ContainsKey(deliveryIno.commodityID))
                {
                    commodity = commodityCollection[deliveryIno.commodityID];
                }
                if (commodity != null)
                {
                    this.lbCommodityValue.Text = commodity.CommodityName;
                    // QualityStandard is stored before the label text changes because
                    // lbQualityValue_TextChanged reads it to decide whether to truncate.
                    QualityStandard = commodity.QualityStandard;
                    this.lbQualityValue.Text = commodity.QualityStandard;
                    this.lbCommodityUnitValue.Text = commodity.CommodityUnit;
                    this.CtrtSize = commodity.Unit;
                    this.CommodityUnit = commodity.CommodityUnit;
                }
                //显示摘牌数量等数据
                if (deliveryIno.surplusDelistQty == "0")//当前可摘牌数量为0则不再进行初始化
                {
                    // A remaining quantity of exactly the string "0" leaves the box and both
                    // estimates at zero; any other string starts the quantity at one contract.
                    numericUpDownQty.Text = "0";
                    this.lbExpectValue.Text = "0";
                    this.lblbExpectDeliveryValue.Text = "0";
                }
                else
                {
                    numericUpDownQty.Value = 1;
                    // Example: quantity 1, price "4422", CtrtSize 100 gives a payment of 442200
                    // and a weight of "100" followed by the unit text, such as "100g".
                    this.lbExpectValue.Text = (Convert.ToDouble(numericUpDownQty.Value) * Convert.ToDouble(deliveryIno.deliveryPrice) * CtrtSize).ToString();
                    this.lblbExpectDeliveryValue.Text = (Convert.ToDouble(numericUpDownQty.Value) * (CtrtSize)) + CommodityUnit;
                }
            }
        }
        /// <summary>
        /// 设置控件多语言资源
        /// </summary>
        private void SetControlText()
        {
        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        private void SetFont()
        {
            // Every direct child of the panel gets the larger font first; the three buttons are
            // then set back to the smaller one, so this loop must come before those lines.
            foreach (Control ctrl in pnContext.Controls)
            {
                ctrl.Font = ReactFont.SixTeenFont;
            }
            btnMax.Font = ReactFont.FourTeenFont;
            btnDelivery.Font = ReactFont.FourTeenFont;
            btnCancel.Font = ReactFont.FourTeenFont;
        }

        /// <summary>
        /// 设置窗体颜色
        /// </summary>
        private void SetColor()
        {
            // Colours come from the shared SysColors palette, so the dialog follows the same theme
            // as the rest of the program.
            this.BackColor = SysColors.ShowDialogTopColor;
            this.ForeColor = SysColors.ForeColor;
            TitleFontColor = SysColors.FormTopForColor;
            pnContext.BackColor = SysColors.ShowDialogContentColor;
            pnContext.ForeColor = SysColors.ForeColor;

            numericUpDownQty.BackColor = SysColors.CboBaseColor;
            numericUpDownQty.BaseColor = SysColors.CboBaseColor;
            numericUpDownQty.ForeColor = SysColors.ForeColor;
            numericUpDownQty.ArrowColor = SysColors.CboArrowColor;

            nudDianCha.BackColor = SysColors.CboBaseColor;
            nudDianCha.BaseColor = SysColors.CboBaseColor;
            nudDianCha.ForeColor = SysColors.ForeColor;
            nudDianCha.ArrowColor = SysColors.CboArrowColor;

            btnDelivery.ForeColor = SysColors.ButtonForeColor;
            btnDelivery.BackColor = SysColors.SureButtonBackColor;
            btnDelivery.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnDelivery.FlatAppearance.MouseDownBackColor = SysColors.SureButtonMouseMoveColor;
            btnDelivery.ForeColor = SysColors.ButtonForeColor;
            btnCancel.ForeColor = SysColors.ButtonForeColor;
            btnCancel.BackColor = SysColors.CancelButtonBackColor;
            btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;

            btnMax.BackColor = SysColors.SellButtonBackColor;
            btnMax.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
            btnMax.FlatAppearance.MouseDownBackColor = SysColors.SellButtonMouseMoveColor;
        }

        /// <summary>
        /// 设置窗体控件布局
        /// </summary>
        private void SetLocation()
        {
            // Starts from the scaled base size; Load may later shrink the height again for the
            // side without a bill grid.
            this.Height = ControlLayout.ResizelHeight(690);
            this.Width = ControlLayout.ResizeWidth(560);

            // The panel is placed first, then each child, using the coordinates stored under
            // "DelistDelivery" in the owner's table.
            SetControl(pnContext);
            foreach (Control control in pnContext.Controls)
            {
                SetControl(control);
            }

            // This indexes the table directly, so it needs a "DelistDelivery"/"lbQualityValue"
            // entry; the width limit with height 0 makes the auto-sized label wrap long text at
            // that width with no height cap.
            lbQualityValue.MaximumSize = new System.Drawing.Size(mainForm.ControlsRectangle["DelistDelivery"]["lbQualityValue"].Width, 0);
        }

        /// <summary>
        /// 根据获取的窗体控件布局信息设置控件布局
        /// </summary>
        /// <param name="control">目标控件</param>
        private void SetControl(Control control)
        {
            // Controls with no stored entry keep their designer location and size.
            if (mainForm.ControlsRectangle.ContainsKey("DelistDelivery") && mainForm.ControlsRectangle["DelistDelivery"].ContainsKey(control.Name))
            {
                control.Location = new System.Drawing.Point(mainForm.ControlsRectangle["DelistDelivery"][control.Name].X, mainForm.ControlsRectangle["DelistDelivery"][control.Name].Y);
                control.Size = new System.Drawing.Size(mainForm.ControlsRectangle["DelistDelivery"][control.Name].Width, mainForm.ControlsRectangle["DelistDelivery"][control.Name].Height);
            }
        }

        /// <summary>
        /// 初始化仓单dgv
        /// </summary>
        public void InitDeliveryBillColumnInfo()
        {
            // The grid's columns come from the "DelistDeliveryBill" section of an INI file under
            // the application base directory; GetDeliveryBill builds table columns from the same
            // dictionary, so both stay in step.
            deliveryBillIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "DelistDeliveryBill.ini"));
            Dictionary<string, string> columnInfoDic = deliveryBillIniFile.GetAllKeyValue("DelistDeliveryBill");
            dictDeliveryBillColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(columnInfoDic);
            DataGridViewHandle.InitDataGridViewColumn(this.dgvDeliveryBill, dictDeliveryBillColumnInfo);
        }

        /// <summary>
        /// 查询仓单
        /// </summary>
        private void QueyDeliveryBill()
        {
            WaitCallback callBack = DeliveryBillCallBack;
            DeliveryBillQueryConditionVO reqVO = new DeliveryBillQueryConditionVO();
            reqVO.CommodityID = deliveryIno.commodityID;
            // The quantity is truncated to a whole number and sent to the service, so the bills
            // offered depend on the currently chosen quantity.
            reqVO.DeliveryQty = (long)Convert.ToDouble(this.numericUpDownQty.Value);

            if (deliveryBillQueryService == null)
            {
                deliveryBillQueryService = new DeliveryBillQueryService();
            }
            try
            {
                // The call returns at once; the result arrives later through DeliveryBillCallBack,
                // and only errors raised while starting the call are caught here.
                deliveryBillQueryService.QueryDeliveryBillByAsync(reqVO, callBack);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询仓单出错，错误原因为："+ex.Message);
            }
        }

        private void DeliveryBillCallBack(object o)
        {
            SendOrPostCallback callBack = DeliveryBillResult;
            // Send blocks the calling thread until DeliveryBillResult has run through the owner's
            // synchronization context, so the grid is updated there rather than on the callback's
            // thread.
            mainForm.synchronizationContest.Send(callBack, o);
        }

        private void DeliveryBillResult(object o)
        {
            try
            {
                // The reply is expected to be a list of DeliveryBillCollectionVO; any other type
                // throws and is only logged, leaving the grid as it was.
                List<DeliveryBillCollectionVO> billList = (List<DeliveryBillCollectionVO>)o;
                deliveryBillDataSet = GetDeliveryBill(billList);
                if (deliveryBillDataSet != null)
                {
                    // Binding a fresh DataView replaces the grid's rows on every quantity change,
                    // so earlier ticks are lost.
                    DataView dv = new DataView(deliveryBillDataSet.Tables["DeliveryBillTable"]);
                    dgvDeliveryBill.DataSource = dv;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充仓单查询datagridview出错，错误原因："+ex.Message);
            }
        }

        private DataSet GetDeliveryBill(List<DeliveryBillCollectionVO> deliveryBillList)
        {
            DataSet ds = new DataSet();
            DataTable tb = new DataTable("DeliveryBillTable");
            try
            {
                // One column is made per configured INI entry, in dictionary order, with its type
                // mapped from the configured type string.
                foreach (var pair in dictDeliveryBillColumnInfo)
                {
                    Type type = DataGridViewHandle.GetColumnType(pair.Value.DataType);//根据字符串类型的列类型获得实际类型
                    DataColumn dc = new DataColumn(pair.Key, type);
                    // The check box starts unticked: Mono formats an empty (DBNull) cell as DBNull, not false.
                    if (type == typeof(bool))
                    {
                        dc.DefaultValue = false;
                    }
                    tb.Columns.Add(dc);
                }
                ds.Tables.Add(tb);
                for (int i = 0; i < deliveryBillList.Count; i++)
                {
                    DeliveryBillCollectionVO vo = deliveryBillList[i];
                    DataRow dr = tb.NewRow();
                    // Only BillID and BillQty are filled from each bill, and only when the
                    // configuration defines those columns; the rest keep their defaults, such as
                    // false for the tick box.
                    if (tb.Columns.Contains("BillID")) dr["BillID"] = vo.BillID;//仓单号
                    if (tb.Columns.Contains("BillQty")) dr["BillQty"] = vo.BillQty;//合同数量
                    tb.Rows.Add(dr);
                }
                return ds;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("整理仓单DataSet出错：" + ex.Message);
                // On failure the caller receives null and keeps the existing grid contents.
                return null;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Marks the dialog as dismissed without a delivery before closing.
            _IsCloseButtonOKOrCancel = false;
            Close();
        }

        /// <summary>
        /// 获得仓单信息
        /// </summary>
        private bool GetBillInfo()
        {
            bool flag = true;
            strBillID = string.Empty;
            double BillQty = 0.0;
            // Cell 0 is treated as the tick box, so the first configured column must be the bool
            // column; EditedFormattedValue reflects a tick the user has not yet committed.
            for (int i =0; i < this.dgvDeliveryBill.Rows.Count; i++)
            {
                if ((bool)this.dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
                {
                    strBillID += this.dgvDeliveryBill.Rows[i].Cells["BillID"].Value.ToString() + ",";
                    BillQty += ConvertType.StrToDouble(this.dgvDeliveryBill.Rows[i].Cells["BillQty"].Value.ToString());
                }
            }
            // Drops the trailing comma, so ticked "B1" and "B2" give "B1,B2"; this needs at least
            // one ticked row, which btnDelivery_Click checks first.
            strBillID = strBillID.Remove(strBillID.Length - 1); 
            // Example: two ticked bills of 100 each give 200; with quantity 2 and CtrtSize 100 the
            // target is also 200, so the check passes, while any other total fails.
            if (BillQty != Convert.ToDouble(this.numericUpDownQty.Value) * CtrtSize)
            {
                //信息错误
                flag = false;
            }
            return flag;
        }

        private void btnDelivery_Click(object sender, EventArgs e)
        {
            //卖的时候显示的仓单信息，此时买的不显示仓单信息																													    
            if (deliveryIno.buySell == ReaderResourceObject.GetResourceString("HQBuySell2"))
            {
                // Validation runs in order: bills present, at least one ticked, ticked total
                // matching the quantity, remaining quantity not "0", then a non-zero quantity; the
                // first failure shows a message and stops.
                if (this.dgvDeliveryBill.Rows.Count == 0)
                {
                    MyMessageBox.Show("仓单信息为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,this.Icon);
                    return;
                }
                bool flag = false;//判断是否有选中仓单，false表示没有
                for (int i = 0; i < this.dgvDeliveryBill.Rows.Count; i++)
                {
                    if ((bool)this.dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)//有选中
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    MyMessageBox.Show("请选择仓单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                    return;
                }
                else
                {
                    if (!GetBillInfo())
                    {
                        MyMessageBox.Show("请确定选中仓单数量等于可交收数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        return;
                    }
                }
            }
            if (deliveryIno.surplusDelistQty == "0")
            {
                MessageBox.Show("交收申请失败,当日剩余可摘单数量为0！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.numericUpDownQty.Value == 0)
            {
                MessageBox.Show("交收申请数量不能为0！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //数据检测完毕标记
            _IsCloseButtonOKOrCancel = true;

            SpotDeliveryApplyConditionVO reqVO = new SpotDeliveryApplyConditionVO();
            reqVO.CommodityID = deliveryIno.commodityID;
            // The direction code comes from the displayed label text: 1 for HQBuySell1, 2 for
            // HQBuySell2; any other text leaves BuySell at its default.
            if (this.lbBuySellValue.Text == ReaderResourceObject.GetResourceString("HQBuySell1"))
                reqVO.BuySell = (short)1;//买入
            else if (this.lbBuySellValue.Text == ReaderResourceObject.GetResourceString("HQBuySell2"))
                reqVO.BuySell = (short)2;//卖出
            // The quantity is read from the box's Text rather than Value and parsed as a whole
            // number.
            reqVO.DelistQty = Convert.ToInt64(numericUpDownQty.Text);
            double deliveryPrice = ConvertType.StrToDouble(deliveryIno.deliveryPrice);
            reqVO.DelistPrice = deliveryPrice;
            reqVO.BillID = this.strBillID;
            reqVO.DelistMember = deliveryIno.otherID;
            //允许点差
            if (this.chkDianCha.Checked)
            {
                reqVO.TraderDotff = ConvertType.StrToDecimal(this.nudDianCha.Value.ToString());
            }
            else
            {
                reqVO.TraderDotff = 0;
            }

            OrderDelivery(reqVO);
        }
        //摘牌交收下单
        private void OrderDelivery(SpotDeliveryApplyConditionVO reqVO)
        {
            try
            {
                WaitCallback callBack = OrderSCallback;
                SpotDeliveryApplyService quotePriceApplyService = new SpotDeliveryApplyService();
                // Asynchronous like the bill query; the reply comes back through OrderSCallback
                // and OrderSMessage.
                quotePriceApplyService.SpotDeliveryApplyByAsync(reqVO, callBack);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请出错，错误原因："+ex.Message);
            }
        }

        private void OrderSCallback(object o)
        {
            SendOrPostCallback callBack = OrderSMessage;
            // Marshals the reply through the owner's synchronization context so the message boxes
            // and Close run there.
            mainForm.synchronizationContest.Send(callBack, o);
        }

        private void OrderSMessage(object o)
        {
            try
            {
                SpotDeliveryApplyResponseVO delistDeliveryVO = (SpotDeliveryApplyResponseVO)o;
                // A non-negative RetCode counts as success: the user confirms a message, then the
                // form closes with the flag true.
                if (delistDeliveryVO.Result.RetCode >= 0)
                {
                    MyMessageBox myMessageBox = new MyMessageBox("交收申请成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                    myMessageBox.ShowDialog();
                    myMessageBox.Dispose();
                    //成功后判断是否需要关闭
                    _IsCloseButtonOKOrCancel = true;
                    this.Close();
                }
                else//此处失败信息加窗体弹出与否。
                {
                    // On failure the form stays open, and the server message is shown only when
                    // the FailShowDialog setting is on; otherwise nothing is shown.
                    if (ReactSetInfo.FailShowDialog)
                    {
                        MyMessageBox Msg = new MyMessageBox(delistDeliveryVO.Result.RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        Msg.ShowDialog();
                        Msg.Dispose();
                    }
                    else
                    {
                        return;
                    }
                } 
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请完成后处理出错，错误原因："+ex.Message);
            }
        }


        private void btnMax_Click(object sender, EventArgs e)
        {
            // Writes the remaining quantity as text rather than setting Value; the estimates and
            // bill query follow through the box's own change handlers.
            this.numericUpDownQty.Text = deliveryIno.surplusDelistQty;
        }

        private void numericUpDownQty_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes both estimates the same way as SetTextInfo, then queries bills again for
            // the new quantity, so each step of the box sends a request.
            this.lbExpectValue.Text = (Convert.ToDouble(numericUpDownQty.Value) * Convert.ToDouble(deliveryIno.deliveryPrice) * CtrtSize).ToString();
            this.lblbExpectDeliveryValue.Text = (Convert.ToDouble(numericUpDownQty.Value) * (CtrtSize)) + CommodityUnit;
            QueyDeliveryBill();
        }

        private void numericUpDownQty_KeyUp(object sender, KeyEventArgs e)
        {
            // Refreshes the estimates on each key release while typing, without starting a bill
            // query.
            this.lbExpectValue.Text = (Convert.ToDouble(numericUpDownQty.Value) * Convert.ToDouble(deliveryIno.deliveryPrice) * CtrtSize).ToString();
            this.lblbExpectDeliveryValue.Text = (Convert.ToDouble(numericUpDownQty.Value) * (CtrtSize)) + CommodityUnit;
        }

        /// <summary>
        /// 允许的点差
        /// </summary>
        private void chkDianCha_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the spread box only while the option is ticked; the focus and selection of
            // the first 100 characters let typing replace the current value.
            nudDianCha.Enabled = this.chkDianCha.Checked;
            nudDianCha.Focus();
            nudDianCha.Select(0, 100);
        }


        private void lbQualityValue_TextChanged(object sender, EventArgs e)
        {
            // Nothing is truncated until SetTextInfo has stored a quality text.
            if (string.IsNullOrEmpty(QualityStandard))
            {
                return; 
            }
            // Text over 80 characters is cut to 80 plus "..."; the assignment raises this handler
            // again, which writes the same shortened string, so the label stops there.
            if (QualityStandard.Length > 80)
            {
                this.lbQualityValue.Text = QualityStandard.Substring(0, 80) + "...";
            } 
        }

        private void lbQualityValue_MouseEnter(object sender, EventArgs e)
        {
            // The full text goes into the tooltip only when the label shows the "..." marker, so
            // short standards get no tooltip.
            if (this.lbQualityValue.Text.Contains("..."))
            {
                tp.SetToolTip(this.lbQualityValue, QualityStandard);
            }            
        }
    }
}
