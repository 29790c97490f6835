using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace ReactTradeView.MyControl
{
    public partial class TraderControlLib : UserControl
    {
        private MainForm mainForm = null;
        public static int m_iWidth = 0;
        public static int m_iHeight = 139;
        public Color priceColor;
        public Image imgState;

        public event TradeHanlder TradeRefreashed;
        private bool buySell = false;
        private ReactEnum.ETradeMenu trademenu;
        public string CommodityID = "";
        private void SetControl(Control control)
        {
            if (mainForm.ControlsRectangle.ContainsKey("TraderControlLib"))
            {
                if (mainForm.ControlsRectangle["TraderControlLib"].ContainsKey(control.Name))
                {
                    control.Location = new Point(mainForm.ControlsRectangle["TraderControlLib"][control.Name].X, mainForm.ControlsRectangle["TraderControlLib"][control.Name].Y);
                    control.Size = new Size(mainForm.ControlsRectangle["TraderControlLib"][control.Name].Width, mainForm.ControlsRectangle["TraderControlLib"][control.Name].Height);
                }
            }
        }

        public delegate void TradeHanlder(ReactEnum.ETradeMenu tradeMenu, string commodityID, bool buySell);


        public TraderControlLib(MainForm _mainForm)
        {
            InitializeComponent();
            mainForm = _mainForm;
            if (UtilCommon.ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
            {
                this.tsmZJOpenWarehouseHQCard.Visible = false;
            }
            else
            {
                this.tsmZJOpenWarehouseHQCard.Visible = true;
            }
            SetLocation();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void SetLocation1()
        {
            int leftSell = SYSCommon.Library.ControlLayout.ResizeX(97) - lbSellPrice.Width + 4;
            int TopSell = mainForm.ControlsRectangle["TraderControlLib"]["lbSellPrice"].Y;
            lbSellPrice.Location = new Point(leftSell, TopSell);
            int leftBuy = SYSCommon.Library.ControlLayout.ResizeX(200) - lbBuyPrice.Width + 4;
            int TopBuy = mainForm.ControlsRectangle["TraderControlLib"]["lbBuyPrice"].Y;
            lbBuyPrice.Location = new Point(leftBuy, TopBuy);
            int leftLow = SYSCommon.Library.ControlLayout.ResizeX(97) - lbLowPrice.Width + 4;
            int TopLow = mainForm.ControlsRectangle["TraderControlLib"]["lbLowPrice"].Y;
            lbLowPrice.Location = new Point(leftLow, TopLow);
            int leftHigh = SYSCommon.Library.ControlLayout.ResizeX(200) - lbHighPrice.Width + 6;
            int Top = mainForm.ControlsRectangle["TraderControlLib"]["lbHighPrice"].Y;
            lbHighPrice.Location = new Point(leftHigh, Top);
         }

        private void SetLocation()
        {
            // The price labels are raised once here: SetLocation1 runs on every paint, and raising a
            // label there repaints it, which paints the card again.
            lbHighPrice.BringToFront();
            lbLowPrice.BringToFront();
            this.Width = mainForm.ControlsRectangle["TraderControlLib"]["ControlLib"].Width;
            this.Height = mainForm.ControlsRectangle["TraderControlLib"]["ControlLib"].Height;
            SetControl(pnlTop);
            SetControl(btnSell);
            SetControl(btnBuy);
            int leftSell = SYSCommon.Library.ControlLayout.ResizeX(97) - lbSellPrice.Width ;
            int TopSell = mainForm.ControlsRectangle["TraderControlLib"]["lbSellPrice"].Y ;
            lbSellPrice.Location = new Point(leftSell, TopSell);
            int leftbBuy = SYSCommon.Library.ControlLayout.ResizeX(200) - lbBuyPrice.Width;
            int TopBuy = mainForm.ControlsRectangle["TraderControlLib"]["lbBuyPrice"].Y;
            lbBuyPrice.Location = new Point(leftbBuy, TopBuy);
            SetControl(lbLow);
            lbLow.Location = new Point(lbLow.Location.X - 4, lbLow.Location.Y);
            int leftLow = SYSCommon.Library.ControlLayout.ResizeX(97) - lbLowPrice.Width;
            int TopLow = mainForm.ControlsRectangle["TraderControlLib"]["lbLowPrice"].Y;
            lbLowPrice.Location = new Point(leftLow, TopLow);
            SetControl(lbHigh);
            lbHigh.Location = new Point(lbHigh.Location.X - 3, lbHigh.Location.Y);
            int leftHigh = SYSCommon.Library.ControlLayout.ResizeX(200) - lbHighPrice.Width;
            int Top = mainForm.ControlsRectangle["TraderControlLib"]["lbHighPrice"].Y;
            lbHighPrice.Location = new Point(leftHigh, Top);
            SetControl(picUpDown);
        }

        public void InitTradeCtrl()
        {
            try
            {
                m_iWidth = this.Width;
                m_iHeight = this.Height;
                SetColor();
                SetFont();
                this.BackgroundImage = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + @"Image/TraderControlLib.png");
                picUpDown.Image = SYSCommon.Library.ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + @"Image/Hight.png"));
            }
            catch (Exception)
            {
            }
        }

        private void SetFont()
        {
            lbCommodityName.Font = ReactTradeView.Library.ReactFont.SixTeenFont;
            btnBuy.Font = ReactTradeView.Library.ReactFont.SixTeenFont;
            btnSell.Font = ReactTradeView.Library.ReactFont.SixTeenFont;
            lbSellPrice.Font = ReactTradeView.Library.ReactFont.EighteenFont;
            lbBuyPrice.Font = ReactTradeView.Library.ReactFont.EighteenFont;
            lbHigh.Font = ReactTradeView.Library.ReactFont.FourTeenFont;
            lbHighPrice.Font = ReactTradeView.Library.ReactFont.FourTeenFont;
            lbLow.Font = ReactTradeView.Library.ReactFont.FourTeenFont;
            lbLowPrice.Font = ReactTradeView.Library.ReactFont.FourTeenFont;
        }

        public void SetShowContextMenuStrip(bool bshow)
        {
            try
            {
                if (bshow)
                {
                    this.ContextMenuStrip = contextMenuStripHQCard;
                }
                else
                {
                    this.ContextMenuStrip = null;
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.TradeControlBackColor;
            pnlTop.BackColor = SYSCommon.Library.SysColors.TradeControlTopColor;
            pnlTop.ForeColor = SYSCommon.Library.SysColors.FormTopForColor;
            lbLow.ForeColor = lbLowPrice.ForeColor = lbHigh.ForeColor = lbHighPrice.ForeColor = lbSellPrice.ForeColor = lbBuyPrice.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            btnBuy.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
            btnBuy.FlatAppearance.MouseDownBackColor = btnBuy.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.BuyButtonMouseMoveColor;
            btnSell.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
            btnSell.FlatAppearance.MouseOverBackColor = btnSell.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SellButtonMouseMoveColor;
            btnSell.ForeColor = btnBuy.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
        }

        private string commodityName = "";
        public void SetProductsName(string strName)
        {
            commodityName = strName;
            if (strName.Length > 8)
            {
                lbCommodityName.Text = strName.Substring(0, 8) + "...";
            }
            else
            {
                lbCommodityName.Text = strName;
            }
        }
        public void SetCurrentPriceSell(string strPrice)
        {
            try
            {
                double x = 0;
                double y = 0;
                bool blTag = true;
                try
                {
                    y = Convert.ToDouble(lbSellPrice.Text);
                }
                catch (Exception)
                {
                    blTag = false;
                }
                if (strPrice.CompareTo("--") == 0)
                {
                    blTag = false;
                }
                ReactEnum.EDrawImageState iStyle;
                if (blTag)
                {
                    try
                    {
                        x = Convert.ToDouble(strPrice);
                    }
                    catch (OverflowException)
                    {
                    }
                    iStyle = CheckData(y, x);
                }
                else
                {
                    iStyle = ReactEnum.EDrawImageState.DrawIS3;
                }

                if (iStyle == ReactEnum.EDrawImageState.DrawIS2)
                {
                    lbSellPrice.ForeColor = SYSCommon.Library.SysColors.DownColor;
                    priceColor = SYSCommon.Library.SysColors.DownColor;
                    SetImage(ReactEnum.EDrawImageState.DrawIS2);
                }
                else if (iStyle == ReactEnum.EDrawImageState.DrawIS1)
                {
                    lbSellPrice.ForeColor = SYSCommon.Library.SysColors.UpColor;
                    priceColor = SYSCommon.Library.SysColors.UpColor;
                    SetImage(ReactEnum.EDrawImageState.DrawIS1);
                }
                else
                {
                    lbSellPrice.ForeColor = SYSCommon.Library.SysColors.EqualsColor;
                    priceColor = SYSCommon.Library.SysColors.EqualsColor;
                    SetImage(ReactEnum.EDrawImageState.DrawIS3);
                }
                lbSellPrice.Text = strPrice;
            }
            catch (Exception)
            {

            }
        }



        private ReactEnum.EDrawImageState CheckData(double x, double y)
        {
            if (x == y)
            {
                return ReactEnum.EDrawImageState.DrawIS3;
            }
            else if (x > y)
            {
                return ReactEnum.EDrawImageState.DrawIS2;
            }
            else
            {
                return ReactEnum.EDrawImageState.DrawIS1;
            }
        }

        public void SetCurrentPriceBuy(string strPrice)
        {
            lbBuyPrice.ForeColor = priceColor;
            lbBuyPrice.Text = strPrice;
        }

        public void SetHightPrice(string strPrice)
        {
            if (strPrice.Length != 0)
            {
                if (strPrice.CompareTo("--") == 0)
                {
                    lbHighPrice.ForeColor = SYSCommon.Library.SysColors.EqualsColor;
                    this.lbHighPrice.Text = "--";
                    return;
                }
                lbHighPrice.ForeColor = SYSCommon.Library.SysColors.UpColor;
                this.lbHighPrice.Text = strPrice;
            }
        }

        public void SetLowPrice(string strPrice)
        {
            if (strPrice.Length != 0)
            {
                if (strPrice.CompareTo("--") == 0)
                {
                    this.lbLowPrice.ForeColor = Color.Black;
                    this.lbLowPrice.Text = "--";
                    return;
                }
                lbLowPrice.ForeColor = SYSCommon.Library.SysColors.DownColor;
                this.lbLowPrice.Text = strPrice;
            }
        }
        private void TradeCtrl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                double labelWidths = TextRenderer.MeasureText(lbCommodityName.Text, lbCommodityName.Font).Width;
                double labelHeights = TextRenderer.MeasureText(lbCommodityName.Text, lbCommodityName.Font).Height;
                int xs = (int)(pnlTop.Width - labelWidths) / 2;
                int ys = (int)(pnlTop.Height - labelHeights) / 2;
                lbCommodityName.Location = new Point(xs, ys);

                btnBuy.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
                btnSell.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
                
                SetLocation1();

            }
            catch (Exception)
            {
            }
        }


        private void SetImage(ReactEnum.EDrawImageState iStyle)
        {
            try
            {
                if (iStyle == ReactEnum.EDrawImageState.DrawIS1)
                {
                    imgState = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + @"Image/Hight.png");
                }
                else if (iStyle == ReactEnum.EDrawImageState.DrawIS2)
                {
                    imgState = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + @"Image/Low.png");
                }
                else
                {
                    imgState = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + @"Image/spjt.png");
                }
                picUpDown.Image = SYSCommon.Library.ControlLayout.ResizeImage(imgState);
            }
            catch (Exception)
            {
            }
        }

        private void TraderControlLib_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Location.X <= this.Width / 2)
                {
                    buySell = true;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
                else
                {
                    buySell = false;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
            }
        }

        

        private void pnlLeft_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                buySell = true;
                this.tsmSJOpenWarehouseHQCard_Click(sender, e);
            }
        }

        private void pnlLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = true;
            }
        }

        private void pnlRight_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                buySell = false;
                this.tsmSJOpenWarehouseHQCard_Click(sender, e);
            }
        }

        private void tsmSJOpenWarehouseHQCard_Click(object sender, EventArgs e)
        {
            try
            {
                this.trademenu = ReactEnum.ETradeMenu.OpenPrice_S;
                TradeRefreashed(trademenu, CommodityID, buySell);
            }
            catch (Exception)
            {
            }
        }

        private void tsmSJCloseWarehouseHQCard_Click(object sender, EventArgs e)
        {
            try
            {
                this.trademenu = ReactEnum.ETradeMenu.ClosePrice_S;
                TradeRefreashed(trademenu, CommodityID, buySell);
            }
            catch (Exception)
            {
            }
        }

        private void tsmZJOpenWarehouseHQCard_Click(object sender, EventArgs e)
        {
            try
            {
                this.trademenu = ReactEnum.ETradeMenu.OpenPrice_L;
                TradeRefreashed(trademenu, CommodityID, buySell);
            }
            catch (Exception)
            {
            }
        }
        private void pnlRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = false;
            }
        }

        private void pnlTop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Location.X <= pnlTop.Width / 2)
                {
                    buySell = true;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
                else
                {
                    buySell = false;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
            }
        }

        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.X <= pnlTop.Width / 2)
                {
                    buySell = true;
                    
                }
                else
                {
                    buySell = false;
                }
            }
        }

        private void lbCommodityName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Location.X <= lbCommodityName.Width / 2)
                {
                    buySell = true;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
                else
                {
                    buySell = false;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
            }
        }

        private void lbCommodityName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.X <= lbCommodityName.Width / 2)
                {
                    buySell = true;

                }
                else
                {
                    buySell = false;
                }
            }
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void TraderControlLib_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.X <= this.Width / 2)
                {
                    buySell = true;

                }
                else
                {
                    buySell = false;
                }
            }
        }

        private void lbSellPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbLowPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbBuyPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbHighPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbLow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbHigh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbSellPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = true;
            }
        }

        private void lbLow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = true;
            }
        }

        private void lbLowPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = true;
            }
        }

        private void lbBuyPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = false;
            }
        }

        private void lbHigh_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = false;
            }
        }

        private void lbHighPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = false;
            }
        }

        private void btnSell_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = true;
            }
        }

        private void btnBuy_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                buySell = false;
            }
        }
        private void lbCommodityName_MouseEnter(object sender, EventArgs e)
        {
            if (commodityName.Length > 8)
            {
                roundTip.TipBack = SYSCommon.Library.SysColors.TradeTipControlBackColor;
                Font namefont = SYSCommon.Library.SysFont.GetFont(SYSCommon.Enum.EFontSize.FourTeen, this.CreateGraphics());
                roundTip.TipFont = namefont;
                roundTip.TipContentColor = SYSCommon.Library.SysColors.TradeTipFontColor;
                roundTip.TipBorderColor = SYSCommon.Library.SysColors.TradeTipBorderColor;
                roundTip.ShowTip(lbCommodityName, commodityName);
                
            }
        }
         OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip roundTip = new OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip();
        private void lbCommodityName_MouseLeave(object sender, EventArgs e)
        {
            roundTip.HideTip();
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraderControlLib));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picUpDown = new System.Windows.Forms.PictureBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.contextMenuStripHQCard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJOpenWarehouseHQCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSJCloseWarehouseHQCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJOpenWarehouseHQCard = new System.Windows.Forms.ToolStripMenuItem();
            this.lbHighPrice = new System.Windows.Forms.Label();
            this.lbHigh = new System.Windows.Forms.Label();
            this.lbSellPrice = new System.Windows.Forms.Label();
            this.lbLowPrice = new System.Windows.Forms.Label();
            this.lbLow = new System.Windows.Forms.Label();
            this.lbBuyPrice = new System.Windows.Forms.Label();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnBuy = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpDown)).BeginInit();
            this.contextMenuStripHQCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.picUpDown);
            this.pnlTop.Controls.Add(this.lbCommodityName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(200, 30);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDoubleClick);
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            // 
            // picUpDown
            // 
            this.picUpDown.Location = new System.Drawing.Point(9, 8);
            this.picUpDown.Name = "picUpDown";
            this.picUpDown.Size = new System.Drawing.Size(20, 17);
            this.picUpDown.TabIndex = 1;
            this.picUpDown.TabStop = false;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(74, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 0;
            this.lbCommodityName.Text = "商品名称";
            this.lbCommodityName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbCommodityName_MouseDoubleClick);
            this.lbCommodityName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbCommodityName_MouseDown);
            this.lbCommodityName.MouseEnter += new System.EventHandler(this.lbCommodityName_MouseEnter);
            this.lbCommodityName.MouseLeave += new System.EventHandler(this.lbCommodityName_MouseLeave);
            // 
            // contextMenuStripHQCard
            // 
            this.contextMenuStripHQCard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJOpenWarehouseHQCard,
            this.tsmSJCloseWarehouseHQCard,
            this.tsmZJOpenWarehouseHQCard});
            this.contextMenuStripHQCard.Name = "contextMenuStripHQCard";
            this.contextMenuStripHQCard.Size = new System.Drawing.Size(137, 70);
            // 
            // tsmSJOpenWarehouseHQCard
            // 
            this.tsmSJOpenWarehouseHQCard.Name = "tsmSJOpenWarehouseHQCard";
            this.tsmSJOpenWarehouseHQCard.Size = new System.Drawing.Size(136, 22);
            this.tsmSJOpenWarehouseHQCard.Text = "市价建仓单";
            this.tsmSJOpenWarehouseHQCard.Click += new System.EventHandler(this.tsmSJOpenWarehouseHQCard_Click);
            // 
            // tsmSJCloseWarehouseHQCard
            // 
            this.tsmSJCloseWarehouseHQCard.Name = "tsmSJCloseWarehouseHQCard";
            this.tsmSJCloseWarehouseHQCard.Size = new System.Drawing.Size(136, 22);
            this.tsmSJCloseWarehouseHQCard.Text = "市价平仓单";
            this.tsmSJCloseWarehouseHQCard.Click += new System.EventHandler(this.tsmSJCloseWarehouseHQCard_Click);
            // 
            // tsmZJOpenWarehouseHQCard
            // 
            this.tsmZJOpenWarehouseHQCard.Name = "tsmZJOpenWarehouseHQCard";
            this.tsmZJOpenWarehouseHQCard.Size = new System.Drawing.Size(136, 22);
            this.tsmZJOpenWarehouseHQCard.Text = "指价建仓单";
            this.tsmZJOpenWarehouseHQCard.Click += new System.EventHandler(this.tsmZJOpenWarehouseHQCard_Click);
            // 
            // lbHighPrice
            // 
            this.lbHighPrice.AutoSize = true;
            this.lbHighPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbHighPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHighPrice.Location = new System.Drawing.Point(133, 115);
            this.lbHighPrice.Name = "lbHighPrice";
            this.lbHighPrice.Size = new System.Drawing.Size(39, 14);
            this.lbHighPrice.TabIndex = 5;
            this.lbHighPrice.Text = "50.0";
            this.lbHighPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbHighPrice_MouseDoubleClick);
            this.lbHighPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbHighPrice_MouseDown);
            // 
            // lbHigh
            // 
            this.lbHigh.AutoSize = true;
            this.lbHigh.Location = new System.Drawing.Point(103, 116);
            this.lbHigh.Name = "lbHigh";
            this.lbHigh.Size = new System.Drawing.Size(29, 12);
            this.lbHigh.TabIndex = 6;
            this.lbHigh.Text = "最高";
            this.lbHigh.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbHigh_MouseDoubleClick);
            this.lbHigh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbHigh_MouseDown);
            // 
            // lbSellPrice
            // 
            this.lbSellPrice.AutoSize = true;
            this.lbSellPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbSellPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSellPrice.Location = new System.Drawing.Point(35, 90);
            this.lbSellPrice.Name = "lbSellPrice";
            this.lbSellPrice.Size = new System.Drawing.Size(44, 16);
            this.lbSellPrice.TabIndex = 3;
            this.lbSellPrice.Text = "50.0";
            this.lbSellPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSellPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbSellPrice_MouseDoubleClick);
            this.lbSellPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbSellPrice_MouseDown);
            // 
            // lbLowPrice
            // 
            this.lbLowPrice.AutoSize = true;
            this.lbLowPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbLowPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLowPrice.Location = new System.Drawing.Point(34, 114);
            this.lbLowPrice.Name = "lbLowPrice";
            this.lbLowPrice.Size = new System.Drawing.Size(39, 14);
            this.lbLowPrice.TabIndex = 9;
            this.lbLowPrice.Text = "50.0";
            this.lbLowPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbLowPrice_MouseDoubleClick);
            this.lbLowPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbLowPrice_MouseDown);
            // 
            // lbLow
            // 
            this.lbLow.AutoSize = true;
            this.lbLow.Location = new System.Drawing.Point(3, 116);
            this.lbLow.Name = "lbLow";
            this.lbLow.Size = new System.Drawing.Size(29, 12);
            this.lbLow.TabIndex = 7;
            this.lbLow.Text = "最低";
            this.lbLow.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbLow_MouseDoubleClick);
            this.lbLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbLow_MouseDown);
            // 
            // lbBuyPrice
            // 
            this.lbBuyPrice.AutoSize = true;
            this.lbBuyPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuyPrice.Location = new System.Drawing.Point(114, 90);
            this.lbBuyPrice.Name = "lbBuyPrice";
            this.lbBuyPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbBuyPrice.Size = new System.Drawing.Size(44, 16);
            this.lbBuyPrice.TabIndex = 8;
            this.lbBuyPrice.Text = "50.0";
            this.lbBuyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBuyPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyPrice_MouseDoubleClick);
            this.lbBuyPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbBuyPrice_MouseDown);
            // 
            // btnSell
            // 
            this.btnSell.FlatAppearance.BorderSize = 0;
            this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSell.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSell.ForeColor = System.Drawing.Color.Black;
            this.btnSell.Location = new System.Drawing.Point(9, 40);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(88, 40);
            this.btnSell.TabIndex = 110;
            this.btnSell.Text = "卖";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            this.btnSell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSell_MouseDown);
            // 
            // btnBuy
            // 
            this.btnBuy.FlatAppearance.BorderSize = 0;
            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBuy.ForeColor = System.Drawing.Color.Black;
            this.btnBuy.Location = new System.Drawing.Point(102, 40);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(88, 40);
            this.btnBuy.TabIndex = 110;
            this.btnBuy.Text = "买";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            this.btnBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseDown);
            // 
            // TraderControlLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStrip = this.contextMenuStripHQCard;
            this.Controls.Add(this.lbLow);
            this.Controls.Add(this.lbHigh);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.lbLowPrice);
            this.Controls.Add(this.lbBuyPrice);
            this.Controls.Add(this.lbHighPrice);
            this.Controls.Add(this.lbSellPrice);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Name = "TraderControlLib";
            this.Size = new System.Drawing.Size(200, 140);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TradeCtrl_Paint);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TraderControlLib_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TraderControlLib_MouseDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpDown)).EndInit();
            this.contextMenuStripHQCard.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHQCard;
        private System.Windows.Forms.ToolStripMenuItem tsmSJOpenWarehouseHQCard;
        private System.Windows.Forms.ToolStripMenuItem tsmSJCloseWarehouseHQCard;
        private System.Windows.Forms.ToolStripMenuItem tsmZJOpenWarehouseHQCard;
        private System.Windows.Forms.Label lbHighPrice;
        private System.Windows.Forms.Label lbHigh;
        private System.Windows.Forms.Label lbSellPrice;
        private System.Windows.Forms.Label lbLowPrice;
        private System.Windows.Forms.Label lbLow;
        private System.Windows.Forms.Label lbBuyPrice;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.PictureBox picUpDown;
    }
}
