/*
 * Shows the details of one listing in a dialog, filled in when the form loads. The constructor
 * keeps the main form and the listing info. On load the dialog applies theme colours and one font,
 * then takes positions and sizes from the main form's "DelistDetail" layout table, then fills the
 * value labels. Values come from the listing info, the shared commodity collection (name, quality
 * standard, unit and a late-fee table built as rows of labels), and a customer or member commodity
 * data collection chosen by the user's identity type (brand, premium, manufacturer, warehouse,
 * last day). A quality standard longer than 80 characters is cut to 80 characters plus "...", and
 * the full text is shown in a tooltip.
 */
using System;
using System.Windows.Forms;
using ReactService.Enum;
using ReactService.Handle;
using ReactTradeView.Library;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactTradeView.VO;
using SYSCommon.Library;
using SYSCommon;
using System.Drawing;

namespace ReactTradeView.DialogForm
{
    public partial class DelistDetail : ZenvovelDIYForm.MyForm
    {
        /// <summary>
        /// Holds the untruncated quality standard. The TextChanged handler reads it to decide on
        /// truncation, and the MouseEnter handler uses it as the tooltip text. It stays empty when
        /// no commodity is found.
        /// </summary>
        string QualityStandard = string.Empty;//质量标准

        /// <summary>
        /// Supplies ControlsRectangle, the per-form, per-control layout table used by SetLocation
        /// and SetControl.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// 挂牌详情
        /// </summary>
        private DelistDetailInfo delistDetailInfo;

        /// <summary>
        /// info may be null; SetTextInfo then shows "--" placeholders instead of values.
        /// </summary>
        public DelistDetail(MainForm mainForm, DelistDetailInfo info)
        {
            InitializeComponent();
            this.Text = "挂牌详情";
            this.mainForm = mainForm;
            delistDetailInfo = info;
        }

        /// <summary>
        /// SetFont runs before SetLocation and SetTextInfo, so the configured sizes and the
        /// AutoSize labels are measured with the final font.
        /// </summary>
        private void DelistDetail_Load(object sender, EventArgs e)
        {
            //设置文本
            SetControlText();

            //设置颜色
            SetColor();
            //设置字体
            SetFont();

            // SetLocation must run before SetTextInfo, because SetTextInfo sizes the late-fee
            // group from its current height.
            SetLocation();
            //设置label文本
            SetTextInfo();
        }
        /// <summary>
        /// 设置控件文本
        /// </summary>
        private void SetControlText()
        {

        }

        /// <summary>
        /// Covers only direct children of pnContext. The late-fee row labels are created later and
        /// carry no font of their own, so they take the font of gbDeliveryLateFees through WinForms
        /// font inheritance.
        /// </summary>
        private void SetFont()
        {
            foreach (Control c in pnContext.Controls)
            {
                c.Font = ReactFont.SixTeenFont;
            }
        }

        /// <summary>
        /// Theme colours come from SysColors, except the late-fee group border, which is a fixed
        /// grey.
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.ShowDialogTopColor;
            this.ForeColor = SysColors.ForeColor;
            this.TitleFontColor = SysColors.FormTopForColor;
            pnContext.BackColor = SysColors.ShowDialogContentColor;
            pnContext.ForeColor = SysColors.ForeColor;
            gbDeliveryLateFees.ForeColor = SysColors.ForeColor;
            gbDeliveryLateFees.BorderColor = Color.FromArgb(115, 115, 115);
        }
        private void SetLocation()
        {
            // Form size is computed by ControlLayout from base values of 586 by 468.
            this.Height = ControlLayout.ResizelHeight(468);
            this.Width = ControlLayout.ResizeWidth(586);
            SetControl(pnContext);
            foreach (Control c in pnContext.Controls)
            {
                SetControl(c);
            }
            // Indexes the table directly, so the table needs an entry for lbQualityValue. A
            // MaximumSize height of 0 leaves height unlimited, so the AutoSize label wraps at the
            // configured width and grows downward.
            lbQualityValue.MaximumSize = new Size(mainForm.ControlsRectangle["DelistDetail"]["lbQualityValue"].Width, 0);
        }

        /// <summary>
        /// Copies X, Y, Width and Height from the table entry named after the control. A control
        /// with no entry keeps its designer layout.
        /// </summary>
        private void SetControl(Control control)
        {
            if (mainForm.ControlsRectangle.ContainsKey("DelistDetail") && mainForm.ControlsRectangle["DelistDetail"].ContainsKey(control.Name))
            {
                control.Location = new Point(mainForm.ControlsRectangle["DelistDetail"][control.Name].X,
                mainForm.ControlsRectangle["DelistDetail"][control.Name].Y);
                control.Size = new Size(mainForm.ControlsRectangle["DelistDetail"][control.Name].Width,
                    mainForm.ControlsRectangle["DelistDetail"][control.Name].Height);
            }
        }

        /// <summary>
        /// 设置在控件上的文本
        /// </summary>
        private void SetTextInfo()
        {
            // A null info object takes the else branch, which fills every value label with "--".
            if (delistDetailInfo != null)
            {
                //挂牌方编号
                lbOtherIDValue.Text = delistDetailInfo.otherID;
                //方向
                lbBuySellValue.Text = delistDetailInfo.buySell;
                //剩余数量
                lbResidueValue.Text = delistDetailInfo.surplusDelistQty;
                //交易类型
                lbTradeTypeValue.Text = delistDetailInfo.tradeType;
                //交收宽限天
                lblbDeliveryEnableDayValue.Text = delistDetailInfo.DeliverEnableDay;
                //产品信息
                CommodityCollectionVO commodityCollectionVO = null;
                // Looks up the commodity by commodityID. If the collection is null or lacks the
                // key, the commodity labels keep the text they already have and no late-fee rows
                // are built.
                var commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection != null && commodityCollection.ContainsKey(delistDetailInfo.commodityID))
                {
                    commodityCollectionVO = commodityCollection[delistDetailInfo.commodityID];
                }
                if (commodityCollectionVO != null)
                {
                    //产品信息
                    {
                        // Removes any rows left from an earlier fill, so the group holds only the
                        // rows built below.
                        gbDeliveryLateFees.Controls.Clear();
                        
                        lbCommodityValue.Text = commodityCollectionVO.CommodityName;
                        // Must be assigned before the label text on the next line. Setting that
                        // text fires TextChanged, which needs QualityStandard to decide whether to
                        // truncate.
                        QualityStandard = commodityCollectionVO.QualityStandard;//质量标准
                        lbQualityValue.Text = commodityCollectionVO.QualityStandard;
                        lbCommodityUnitValue.Text = commodityCollectionVO.CommodityUnit;
                        // The table has two columns, at x = 5 and x = 205. Rows are 30 pixels
                        // apart, and the first row starts at y = 20.
                        int width = 200;
                        int height = 30;
                        int margin = 5;
                        int top = 20;
                        //交收滞纳金算法
                        System.Windows.Forms.Label lbYqsf = new System.Windows.Forms.Label();
                        lbYqsf.Width=width;
                        lbYqsf.Height=height;
                        lbYqsf.Text = "交收滞纳金算法";
                        lbYqsf.Location = new Point(margin,top);
                        gbDeliveryLateFees.Controls.Add(lbYqsf);

                        //交收滞纳金系数
                        System.Windows.Forms.Label lbYqsfxs = new System.Windows.Forms.Label();
                        lbYqsfxs.AutoSize = true;
                        lbYqsfxs.Width = width;
                        lbYqsfxs.Height = height;
                        lbYqsfxs.Text = "交收滞纳金系数";
                        lbYqsfxs.Location = new Point(margin + width, top);
                        gbDeliveryLateFees.Controls.Add(lbYqsfxs);

                        // The default algorithm row goes at y = 50, below the header row.
                        top += height;
                        //交收滞纳金算法数据
                        System.Windows.Forms.Label lbPlgs = new System.Windows.Forms.Label();
                        lbPlgs.AutoSize = true;
                        lbPlgs.Width = width;
                        lbPlgs.Height = height;
                        // The resource key is built from the algorithm number; for example,
                        // algorithm 2 reads "Feealgr2".
                        lbPlgs.Text = ReaderResourceObject.GetResourceString(
                            "Feealgr" + commodityCollectionVO.DefaultDelayFeeAlgr.ToString());
                        lbPlgs.Location = new Point(margin,top);
                        gbDeliveryLateFees.Controls.Add(lbPlgs);

                        System.Windows.Forms.Label lbPl = new System.Windows.Forms.Label();
                        lbPl.AutoSize = true;
                        lbPl.Width = width;
                        lbPl.Height = height;
                        lbPl.Text = commodityCollectionVO.DefaultDelayFeeValue.ToString();
                        lbPl.Location = new Point(margin + width, top);
                        gbDeliveryLateFees.Controls.Add(lbPl);
                        // Adds one row per late-fee step, each 30 pixels below the previous one;
                        // the group panel grows with its rows. YanQiList and its inner list are
                        // dereferenced without a null check.
                        for (int j = 0; j < commodityCollectionVO.YanQiList.YanQiList.Count; j++)
                        {
                            // With two steps, the step rows land at y = 80 and y = 110, leaving
                            // top at 110.
                            top += height;
                            //交收滞纳金算法数据
                            System.Windows.Forms.Label lbYtsfzn = new System.Windows.Forms.Label();
                            lbYtsfzn.Width = width;
                            lbYtsfzn.Height = height;
                            // Shows the range as "{StepLow}至{StepValue}天".
                            lbYtsfzn.Text = string.Format("{0}至{1}天",
                                commodityCollectionVO.YanQiList.YanQiList[j].StepLow.ToString(),
                                commodityCollectionVO.YanQiList.YanQiList[j].StepValue.ToString());
                            lbYtsfzn.Location = new Point(margin, top);
                            gbDeliveryLateFees.Controls.Add(lbYtsfzn);

                            //交收滞纳金系数
                            System.Windows.Forms.Label lbYtsfzns = new System.Windows.Forms.Label();
                            lbYtsfzns.Width = width;
                            lbYtsfzns.Height = height;
                            // A nonzero coefficient is printed with 15 decimals, then trailing
                            // zeros and a trailing dot are trimmed: 0.05 gives
                            // "0.050000000000000", which becomes "0.05", and 2 becomes "2". A
                            // value that DoubleIsZero treats as zero shows "0.00".
                            lbYtsfzns.Text = !DoubleIsZero(
                                commodityCollectionVO.YanQiList.YanQiList[j].YanValue)
                                ? commodityCollectionVO.YanQiList.YanQiList[j].YanValue.ToString(
                                "f15").TrimEnd(new char[]
                            {'0'}).TrimEnd(new char[] {'.'}) : "0.00";
                            lbYtsfzns.Location = new Point(margin + width, top);
                            gbDeliveryLateFees.Controls.Add(lbYtsfzns);
                        }
                        // Grows the group to fit the last row but never shrinks it below its
                        // current height. In the two-step example, 110 + 30 = 140 exceeds the
                        // designer height of 100.
                        gbDeliveryLateFees.Height = Math.Max(gbDeliveryLateFees.Height, top + height);
                    }
                }
                //身份类型
                EIdentity identityType = (EIdentity)UtilCommon.ConvertType.StrToInt(
                    CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                //客户
                if (identityType == EIdentity.CUSTOMER)
                {
                    // Customers read brand and delivery data from the customer collection.
                    // Identity types other than customer and member leave these labels unchanged.
                    CommDataCollectionVO commDataCollectionVO=null;
                    var commDataCollection = CommDataCollectionHandle.GetCommDataCollection();
                    if(commDataCollection != null && commDataCollection.ContainsKey(delistDetailInfo.commodityID))
                    {
                        commDataCollectionVO=commDataCollection[delistDetailInfo.commodityID];
                    }
                    if(commDataCollectionVO!=null)
                    {
                        lbBrandNameValue.Text = commDataCollectionVO.BrandName;
                        // Picks the premium field by comparing the direction text with the
                        // resource string "HQBuySell1". A match shows Dayshengtieshui; any other
                        // direction shows SellDPremium.
                        if (delistDetailInfo.buySell == ReaderResourceObject.GetResourceString("HQBuySell1"))
                        {
                            lbPremiumValue.Text = commDataCollectionVO.Dayshengtieshui.ToString();
                        }
                        else
                        {
                            lbPremiumValue.Text = commDataCollectionVO.SellDPremium.ToString();
                        }
                        lbBusinessMenValue.Text = commDataCollectionVO.Manufacturer;
                        lbWarehouseValue.Text = commDataCollectionVO.Warehouse;
                        lbLastDayValue.Text = commDataCollectionVO.LastTime;
                    }
                }
                //会员
                else if (identityType == EIdentity.MEMBER)
                {
                    // Follows the customer branch field for field, but reads from the member
                    // collection.
                    CommDataMemberCollectionVO commDataMemberCollectionVO=null;
                    var commDataMemberCollection = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if(commDataMemberCollection != null && commDataMemberCollection.ContainsKey(delistDetailInfo.commodityID))
                    {
                       commDataMemberCollectionVO=commDataMemberCollection[delistDetailInfo.commodityID];
                    }
                    if(commDataMemberCollectionVO!=null)
                    {
                        lbBrandNameValue.Text = commDataMemberCollectionVO.BrandName;
                        if (delistDetailInfo.buySell == ReaderResourceObject.GetResourceString("HQBuySell1"))
                        {
                            lbPremiumValue.Text = commDataMemberCollectionVO.Dayshengtieshui.ToString();
                        }
                        else
                        {
                            lbPremiumValue.Text = commDataMemberCollectionVO.SellDPremium.ToString();
                        }
                        lbBusinessMenValue.Text = commDataMemberCollectionVO.Manufacturer;
                        lbWarehouseValue.Text = commDataMemberCollectionVO.Warehouse;
                        lbLastDayValue.Text = commDataMemberCollectionVO.LastTime;
                    }
                }
            }
            else
            {
                // QualityStandard stays empty on this path, so the TextChanged fired here returns
                // without truncating.
                lbOtherIDValue.Text = "--";//挂牌方编号
                lbBuySellValue.Text = "--";//方向
                lbResidueValue.Text = "--";//剩余数量
                lbTradeTypeValue.Text = "--";//交易类型
                lbCommodityValue.Text = "--";//产品名称
                lbQualityValue.Text = "--";//质量标准
                lbCommodityUnitValue.Text = "--";//产品单位
                lblbDeliveryEnableDayValue.Text = "--";//交收宽限天
                lbBrandNameValue.Text = "--";//牌号
                lbPremiumValue.Text = "--";//当日交收升贴水
                lbBusinessMenValue.Text = "--";//生产商
                lbWarehouseValue.Text = "--";//仓库
                lbLastDayValue.Text = "--";//最后交易日
            }
        }

        /// <summary>
        /// 滞纳金系数等于0时值转化
        /// </summary>
        public bool DoubleIsZero(double val)
        {
            // The tolerance is exclusive on both sides: 0.0000005 counts as zero, while 0.000001
            // does not.
            if (val < 0.000001 && val > -0.000001)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Sets the tooltip only once the text holds "...", which happens after truncation. Once
        /// set, the tooltip remains for later hovers.
        /// </summary>
        private void lbQualityValue_MouseEnter(object sender, EventArgs e)
        {
            if (lbQualityValue.Text.Contains("..."))
            {
                tp.SetToolTip(lbQualityValue, QualityStandard);
            }
        }

        /// <summary>
        /// Returns early when QualityStandard is empty, which covers the designer text and the "--"
        /// placeholder.
        /// </summary>
        private void lbQualityValue_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(QualityStandard))
                return;
            // For a 100-character standard, the label shows characters 0 to 79 followed by "...".
            if (QualityStandard.Length > 80)
            {
                lbQualityValue.Text = QualityStandard.Substring(0, 80) + "...";
            }
        }
    }
}
