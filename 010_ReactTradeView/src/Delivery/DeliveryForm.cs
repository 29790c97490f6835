/*
 * Sets up the delivery window's three tabs when the form loads. The designer builds the controls
 * in the constructor. The Load handler then applies colours, replaces every caption with a
 * resource string, and prepares the grids. The detail grid on the check tab takes its items from a
 * section of an INI file under the application folder. It also gets its own styled horizontal and
 * vertical scroll bars bound to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UtilFile.INI;
using ReactTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace ReactTradeView.Delivery
{
    /// <summary>
    /// 交收申请、交收处理、交收查看主窗体
    /// </summary>
    public partial class DeliveryForm : Form
    {
        #region 变量、常量

        /// <summary>
        /// Owning main window, kept exactly as passed to the constructor.
        /// </summary>
        private MainForm mainForm;

        #region 配置文件
        private IniFile deliveryDetailIniFile;
        #endregion

        #region 界面项定义

        /// <summary>
        /// Flat list filled with alternating key then value from the INI section, so a pair
        /// Key=Value adds two entries. It is never cleared, so each call of
        /// InitDeliveryDetailColumnInfo appends again.
        /// </summary>
        private List<string> deliveryDetailItemList = new List<string>();

        #endregion

        #region 滚动条
        /// <summary>
        /// Created with the form, but only styled and attached to the grid during Load.
        /// </summary>
        private MyScrollH deliveryDetailScrollH = new MyScrollH();
        private MyScrollV deliveryDetailScrollV = new MyScrollV();
        #endregion

        #endregion

        #region 构造函数、初始化

        public DeliveryForm(MainForm mainForm)
        {
            // Must run first, because every control field stays null until the designer code
            // creates it.
            InitializeComponent();
            this.mainForm = mainForm;
        }
        #endregion

        #region 窗体加载

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void DeliveryForm_Load(object sender, EventArgs e)
        {
            //设置前景色，背景色
            SetColor();
            //设置控件显示内容
            SetControlText();
            //各个dataGridView表头、表尾样式
            InitDataGridViewInfo();
        }

        #endregion

        #region 各个dataGridView设置样式

        /// <summary>
        /// 各个dataGridView表头、表尾样式
        /// </summary>
        private void InitDataGridViewInfo()
        {
            // Style first, then columns.
            SetDgvStyle();
            InitDgvColumn();
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        private void SetDgvStyle()
        {
        }
        /// <summary>
        /// 初始化列
        /// </summary>
        private void InitDgvColumn()
        {
            InitDeliveryDetailColumnInfo();
        }
        #endregion

        #region 设置前景背景色

        private void SetColor()
        {
        }

        #endregion

        #region 变量赋值

        /// <summary>
        /// 设置控件显示内容
        /// </summary>
        private void SetControlText()
        {
            // Overwrites the literal captions set in the designer. The key "DeliveryApply" feeds
            // the button, the group box and the first tab.
            this.Text = ReaderResourceObject.GetResourceString("DeliveryManager");
            btnDeliveryApply.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            btnQuery.Text = ReaderResourceObject.GetResourceString("Query");
            btnReSet.Text = ReaderResourceObject.GetResourceString("Reset");
            grpDeliveryApply.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            grpDeliveryDetail.Text = ReaderResourceObject.GetResourceString("DeliveryDetail");
            grpDeliveryInfoList.Text = ReaderResourceObject.GetResourceString("DeliveryInfoList");
            grpDeliveryList.Text = ReaderResourceObject.GetResourceString("DeliveryList");
            grpHoldingDetail.Text = ReaderResourceObject.GetResourceString("HoldingDetail");
            labBuySellDirection.Text = ReaderResourceObject.GetResourceString("labBuySellDirection");
            labCommodity.Text = ReaderResourceObject.GetResourceString("labCommodity");
            tabDeliveryApply.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            tabDeliveryCheck.Text = ReaderResourceObject.GetResourceString("DeliveryCheck");
            tabDeliveryHandle.Text = ReaderResourceObject.GetResourceString("DeliveryHandle");
        }
        #endregion

        #region Tab相关事件

        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TabSelect(object o)
        {
        }
        #endregion

        /// <summary>
        /// 初始化明细
        /// </summary>
        private void InitDeliveryDetailColumnInfo()
        {
            // The three parts are joined with no separator, so the result depends on BaseDirectory
            // ending in a path separator.
            deliveryDetailIniFile = new IniFile(String.Format("{0}{1}{2}",
AppDomain.CurrentDomain.BaseDirectory,
"ReactModule/Config/ReactItems/",
"DeliveryDetail.ini"));

            // Reads every pair in the "DeliveryDetail" section, in the order the INI reader
            // returns them.
            foreach (KeyValuePair<string, string> keyValue in deliveryDetailIniFile.GetAllKeyValue("DeliveryDetail"))
            {
                deliveryDetailItemList.Add(keyValue.Key);
                deliveryDetailItemList.Add(keyValue.Value);
            }
            DataGridViewHandle.InitColumnTitle(dgvDeliveryDetail);

            // Each bar is styled before Binding attaches it to the detail grid.
            ScrollHandle.SetScrollHStyle(deliveryDetailScrollH);
            ScrollHandle.SetScrollVStyle(deliveryDetailScrollV);

            this.deliveryDetailScrollH.Binding(this.dgvDeliveryDetail);
            this.deliveryDetailScrollV.Binding(this.dgvDeliveryDetail);
        }
    }
}
