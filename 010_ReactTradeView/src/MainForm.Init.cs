/*
 * Builds and lays out the trading main form. Fields hold per-area query services, column-info
 * dictionaries, lock objects, refresh flags and selected-row indexes, and other partial files of
 * the class read and write them. The constructor captures the UI synchronization context,
 * registers the window handle for messaging, subscribes handlers to HQRefreshEvent and loads
 * control rectangles from ReactModule/Config/ReactTrade.xml into ControlsRectangle. WindowsLoad
 * runs later: it adjusts visibility by identity type, then applies fonts, layout, configuration,
 * resources, text, colors and images in a fixed order. SetLocation reads ControlsRectangle
 * directly, so that dictionary must already hold the "MainForm" entries it names.
 */
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService;
using ReactService.Service;
using ReactTradeView.Library;
using ReactTradeView.MyControl;
using ReactTradeView.VO;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using UtilCommon;
using UtilSendMessage.Enum;

namespace ReactTradeView
{
	public partial class MainForm : Form
	{
		private CustomerOrderQueryService customerOrderQueryServiceF2 = new CustomerOrderQueryService();

		private Dictionary<string, ColItemInfoVO> dictCustomerOrderColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();

		private object LockcustomerOrderData = new object();

		private Hashtable htCustomerOrder = new Hashtable();

		private FirmHoldSumQueryService firmHoldSumQueryServiceF2 = new FirmHoldSumQueryService();

		private Dictionary<string, ColItemInfoVO> dictFirmFundsColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();

		private DeliveryApplyQueryService deliveryApplyQueryService = new DeliveryApplyQueryService();

		private Dictionary<string, ColItemInfoVO> dictDeliveryApplyColumnInfoF9 = new Dictionary<string, ColItemInfoVO>();

		private PaymentService paymentService = new PaymentService();

		private object lockHoldDetailTable = new object();

		private bool refreshFlagF2 = true;

		private HoldDetailQueryService holdDetailQueryServiceF2 = new HoldDetailQueryService();

		private Dictionary<string, ColItemInfoVO> dictHoldDetailColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();

		/// <summary>
		/// Starts at -1, which is below every valid grid row index.
		/// </summary>
		private int refreshHoldDetailInfo = -1;

		/// <summary>
		/// Starts at -1, which is below every valid grid row index.
		/// </summary>
		private int holdDetailRowIndex = -1;

		private object lockFloatingPrice = new object();

		private object lockHoldDetailTableF5 = new object();

		private bool refreshFlagF5 = true;

		private HoldDetailQueryService holdDetailQueryServiceF5 = new HoldDetailQueryService();

		private Dictionary<string, ColItemInfoVO> dictHoldDetailColumnInfoF5 = new Dictionary<string, ColItemInfoVO>();

		private bool refreshFlagF6 = true;

		private HoldQueryService holdQueryService = new HoldQueryService();

		private Dictionary<string, ColItemInfoVO> dictHoldColumnInfo = new Dictionary<string, ColItemInfoVO>();

		/// <summary>
		/// Unlike hqOrder, this sort value carries a leading space.
		/// </summary>
		private string initSort = " Desc";

		private int holdRowIndex = -1;

		private List<string> firmInfoItemList = new List<string>();

		private List<string> firmInfoTextList = new List<string>();

		private List<Label> columnLabelList = new List<Label>();

		private List<Panel> pnlList = new List<Panel>();

		private FirmFundsQueryService firmFundsQueryService = new FirmFundsQueryService();

		private List<FirmFundsCollectionVO> firmFundsList = new List<FirmFundsCollectionVO>();

		private bool refreshFlagF7 = true;

		private FirmInfoQueryResultVO FirmInfoList = new FirmInfoQueryResultVO();

		private double memberMinFunds = 5000000.0;

		private List<string> commodityItemList = new List<string>();

		private List<string> commodityInfoTextList = new List<string>();

		private List<Label> commoditycolumnLabelList = new List<Label>();

		private List<Panel> commoditypnlList = new List<Panel>();

		private List<string> commodityInfoItemList = new List<string>();

		private string CommodityFlagIDValue = "";

		private Dictionary<string, ColItemInfoVO> dictalertColumnInfo = new Dictionary<string, ColItemInfoVO>();

		/// <summary>
		/// Built during field initialization, before the constructor body runs, so CommonMemoryData
		/// must already hold CurUserID. With a user ID of "u01" the path is
		/// "ReactModule/Config/u01alert.xml", giving each user a separate file.
		/// </summary>
		private string alertFileName = "ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml";

		/// <summary>
		/// Per-user path built the same way as alertFileName, ending in "alertMessage.xml".
		/// </summary>
		private string alertMessageFileName = "ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alertMessage.xml";

		/// <summary>
		/// Starts at 1, unlike the row indexes above that start at -1.
		/// </summary>
		private int alertRowIndex = 1;

		/// <summary>
		/// Public, so code outside this class can lock on the same object.
		/// </summary>
		public object HQCommDataLock = new object();

		private string serverTime = "";

		private string dateTime = "";

		private string currentValue = "";

		private int alertRowid = 1;

		private Dictionary<string, TraderControlLib> m_MyTradeCtrl = new Dictionary<string, TraderControlLib>();

		private bool refreshSysTimeFlag = true;

		private bool refreshSysStateFlag = true;

		private bool refreshHQ = true;

		private SysTimeQueryService sysTimeService = new SysTimeQueryService();

		private SysStatusQueryService sysStatusServie = new SysStatusQueryService();

		private object objHQRefreshCount = new object();

		private object objQuerySysCount = new object();

		private object objSpotPendingOrderCount = new object();

		/// <summary>
		/// Outer key is a form name such as "MainForm"; inner key is a control name or a composite
		/// key such as "btnHQAnalyze.Padding" or "tabControlEx1ItemSize", whose rectangle fields
		/// are reused to carry padding or item-size values. Stays empty if GetRectangles fails.
		/// </summary>
		public Dictionary<string, Dictionary<string, Rectangle>> ControlsRectangle = new Dictionary<string, Dictionary<string, Rectangle>>();


		/// <summary>
		/// Holds the time the form was constructed until other code updates it.
		/// </summary>
		private DateTime timerMemberRefresh = DateTime.Now;


		private OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip roundTip = new OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip();

		private Dictionary<string, ColItemInfoVO> dictOrderColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();

		private AllOrderQueryService orderQueryServiceF2 = new AllOrderQueryService();

		private int dgvOrderF2RowIndex = -1;

		private bool refreshFlagF3 = true;

		private Dictionary<string, ColItemInfoVO> dictOrderColumnInfoF3 = new Dictionary<string, ColItemInfoVO>();

		private AllOrderQueryService orderQueryServiceF3 = new AllOrderQueryService();

		private int m_iTradeCtrl = 10;

		private OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV hqCardScrollV = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV();

		private OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV hqALLScrolV = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV();

		private CommDataQueryService hqQueryService = new CommDataQueryService();

		private CommDataMemberQueryService hqMemberQueryService = new CommDataMemberQueryService();

		private Dictionary<string, ColItemInfoVO> dictHQColumnInfo = new Dictionary<string, ColItemInfoVO>();

		private string hqOrder = "Desc";

		private bool lockset = true;

		private int hqRowIndex = -1;

		private int hqColumnIndex = -1;

		private bool refreshFlagF4 = true;

		private Dictionary<string, ColItemInfoVO> dictTradeColumnInfo = new Dictionary<string, ColItemInfoVO>();

		private TradeQueryService tradeQueryService = new TradeQueryService();

		public MainForm()
		{
			InitializeComponent();
			// Read after InitializeComponent has created controls on this thread, which is when
			// WinForms has installed its synchronization context for the thread.
			synchronizationContest = SynchronizationContext.Current;
			// Reading base.Handle forces the window handle to be created so it can be registered
			// under EFormName.ReactTradeView.
			UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(EFormName.ReactTradeView, base.Handle);
			BindingHQRefreshEvent();
			GetRectangles();
		}

		private void GetRectangles()
		{
			try
			{
				// If loading throws, the assignment never happens and ControlsRectangle keeps its
				// empty initial dictionary.
				ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("ReactModule/Config/ReactTrade.xml");
			}
			catch (Exception ex)
			{
				ReactMemoryData.GetInstance().ReactLogger.Error("获取控件位置大小出错，错误原因为：" + ex.Message + ex.StackTrace);
			}
		}

		private void InitPanelLock()
		{
		}

		/// <summary>
		/// Handlers run in the order they are added when HQRefreshEvent is raised, so
		/// UpDataTradeCtrl runs first. If an exception occurs partway through, the handlers already
		/// added stay subscribed.
		/// </summary>
		private void BindingHQRefreshEvent()
		{
			try
			{
				HQRefreshEvent += UpDataTradeCtrl;
				HQRefreshEvent += UPDataHQDataGrid;
				HQRefreshEvent += UpdateHoldDetailInfoF2Callback;
				HQRefreshEvent += UpdateHoldDetailInfoF5Callback;
				HQRefreshEvent += UpdateHoldInfoCallback;
				HQRefreshEvent += UpdateMemberFundsCallback;
				HQRefreshEvent += AlertNotifierCallback;
				// The customer-order refresh handler is added only for users whose IdentityType
				// converts to 1.
				if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
				{
					HQRefreshEvent += UpdateCustomerOrderF2Callback;
				}
			}
			catch (Exception ex)
			{
				ReactMemoryData.GetInstance().ReactLogger.Error("绑定行情刷新事件出错，错误原因为：" + ex.Message + ex.StackTrace);
			}
		}

		/// <summary>
		/// Called after construction, so ControlsRectangle is already loaded. Any exception, for
		/// example a missing rectangle key in SetLocation, is logged and skips every step after the
		/// one that threw. For identity type 1 it hides the fund-risk labels, dgvOrderF2 and
		/// several close and withdraw menu items, shows the customer-hold and member-fund areas,
		/// and removes the delivery-apply tab.
		/// </summary>
		private void WindowsLoad()
		{
			try
			{
				if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
				{
					labFundRisk.Visible = false;
					labFundRiskValue.Visible = false;
					dgvCustomerHold.Visible = true;
					dgvOrderF2.Visible = false;
					dgvMemberFund.Visible = true;
					labCustomerHold.Visible = true;
					labZhiJianOrder.Visible = false;
					labMemberFund.Visible = true;
					splitContainer3.Panel2Collapsed = false;
					tabControlEx1.TabPages.Remove(tabDeliveryApplyF9);
					tsmWithdrawLossPriceF5.Visible = false;
					tsmWithdrawProfitPriceF5.Visible = false;
					tsmWithdrawLossPriceF2.Visible = false;
					tsmWithdrawProfitPriceF2.Visible = false;
					tsmZJCloseWarehouseF2.Visible = false;
					tsmZJCloseWarehouseF5.Visible = false;
					tsmDeliveryApply.Enabled = false;
					tsmDeliveryApply.Visible = false;
					tsmDeliveryApplyF5.Enabled = false;
					tsmDeliveryApplyF5.Visible = false;
				}
				// SetFont runs before SetLocation. SetLocation tests btnOpenWarehouse's font size
				// before assigning its own button fonts at its end, so that test sees the font set
				// up to this point.
				SetFont();
				SetLocation();
				Config.InitConfigInfo();
				Library.ReactSetInfo.InitReactSetInfo();
				InitReactResource();
				InitControlText();
				SetControlsColor();
				InitButtonImage();
			}
			catch (Exception ex)
			{
				ReactMemoryData.GetInstance().ReactLogger.Error("窗体初始化出错，错误原因为：" + ex.Message + ex.StackTrace);
			}
		}

		/// <summary>
		/// Copies position and size unscaled from the "MainForm" rectangle named after the control.
		/// A control with no entry is left as it is.
		/// </summary>
		private void SetControl(Control control)
		{
			if (ControlsRectangle.ContainsKey("MainForm") && ControlsRectangle["MainForm"].ContainsKey(control.Name))
			{
				control.Location = new Point(ControlsRectangle["MainForm"][control.Name].X, ControlsRectangle["MainForm"][control.Name].Y);
				control.Size = new Size(ControlsRectangle["MainForm"][control.Name].Width, ControlsRectangle["MainForm"][control.Name].Height);
			}
		}

		/// <summary>
		/// Unlike SetControl, this runs the rectangle through FormStyleConfig.ResizeRect and
		/// changes only the size, leaving the location as it is. A control with no entry is left as
		/// it is.
		/// </summary>
		private void SetControlPading(Control control)
		{
			if (ControlsRectangle.ContainsKey("MainForm") && ControlsRectangle["MainForm"].ContainsKey(control.Name))
			{
				Rectangle rectangle = FormStyleConfig.ResizeRect(ControlsRectangle["MainForm"][control.Name]);
				control.Size = new Size(rectangle.Width, rectangle.Height);
			}
		}

		/// <summary>
		/// Indexes ControlsRectangle["MainForm"] directly, so any missing key throws
		/// KeyNotFoundException and stops the layout partway through.
		/// </summary>
		private void SetLocation()
		{
			pnlTopMenu.Height = ControlsRectangle["MainForm"]["pnlTopMenu"].Height;
			// Only Label children of the top menu are positioned from the config. The buttons are
			// sized and placed separately below.
			foreach (Control control in pnlTopMenu.Controls)
			{
				if (control is Label)
				{
					SetControl(control);
				}
			}
			SetControlPading(btnHQAnalyze);
			SetControlPading(btnOpenWarehouse);
			SetControlPading(btnCloseWarehouse);
			SetControlPading(btnAlert);
			SetControlPading(btnConfig);
			// These buttons are anchored from the right edge of the panel at scaled offsets of
			// 220, 140 and 70. With a 1000-pixel panel and no net scaling, btnHQAnalyze sits at
			// X=780. The open and close warehouse buttons keep their designer location and are
			// only resized.
			btnHQAnalyze.Location = new Point(pnlTopMenu.Width - ControlLayout.ResizeWidth((int)(220f * FormStyleConfig.scaleX)), ControlsRectangle["MainForm"][btnHQAnalyze.Name].Y);
			btnAlert.Location = new Point(pnlTopMenu.Width - ControlLayout.ResizeWidth((int)(140f * FormStyleConfig.scaleX)), ControlsRectangle["MainForm"][btnAlert.Name].Y);
			btnConfig.Location = new Point(pnlTopMenu.Width - ControlLayout.ResizeWidth((int)(70f * FormStyleConfig.scaleX)), ControlsRectangle["MainForm"][btnConfig.Name].Y);
			// Top padding comes from the rectangle's Y and bottom padding from Height - 9. An
			// entry with Height 20 gives a bottom padding of 11.
			btnHQAnalyze.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnHQAnalyze.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnHQAnalyze.Padding"].Height - 9);
			btnOpenWarehouse.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnOpenWarehouse.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnOpenWarehouse.Padding"].Height - 9);
			btnCloseWarehouse.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnCloseWarehouse.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnCloseWarehouse.Padding"].Height - 9);
			btnAlert.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnAlert.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnAlert.Padding"].Height - 9);
			btnConfig.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnConfig.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnConfig.Padding"].Height - 9);
			if (btnOpenWarehouse.Font.Size == 11f)
			{
				// The integer cast truncates. With controlScaleX = 1 the value is 11/14/2 ≈ 0.39,
				// so num is 0 and nothing moves. num reaches 1 only when controlScaleX is about
				// 0.393 or lower. Each button is then raised by num and grown by 2*num, which
				// keeps its centre in place.
				int num = (int)(11.0 / ControlLayout.controlScaleX / 14.0 / 2.0);
				btnHQAnalyze.Location = new Point(btnHQAnalyze.Location.X, btnHQAnalyze.Location.Y - num);
				btnHQAnalyze.Height += num * 2;
				btnOpenWarehouse.Location = new Point(btnOpenWarehouse.Location.X, btnOpenWarehouse.Location.Y - num);
				btnOpenWarehouse.Height += num * 2;
				btnCloseWarehouse.Location = new Point(btnCloseWarehouse.Location.X, btnCloseWarehouse.Location.Y - num);
				btnCloseWarehouse.Height += num * 2;
				btnAlert.Location = new Point(btnAlert.Location.X, btnAlert.Location.Y - num);
				btnAlert.Height += num * 2;
				btnConfig.Location = new Point(btnConfig.Location.X, btnConfig.Location.Y - num);
				btnConfig.Height += num * 2;
			}
			// Fixed base distances of 340, 250 and 840 are scaled to the current display.
			splitContainer1.SplitterDistance = ControlLayout.ResizelHeight(340);
			splitContainer4.SplitterDistance = ControlLayout.ResizelHeight(250);
			splitHQ.SplitterDistance = ControlLayout.ResizeWidth(840);
			SetControl(dgvHQ);
			splitContainer1.Panel2.Padding = new Padding(0, ControlsRectangle["MainForm"]["splitContainer1.Panel2"].Y, 0, 0);
			// The configured item height is increased by 12 pixels before it is applied.
			tabControlEx1.ItemSize = new Size(ControlsRectangle["MainForm"]["tabControlEx1ItemSize"].Width, ControlsRectangle["MainForm"]["tabControlEx1ItemSize"].Height + 12);
			tabControlEx1.TabSplit = ControlLayout.ResizelHeight(10);
			splitContainer2.SplitterWidth = ControlLayout.ResizelHeight(10);
			splitContainer3.SplitterWidth = ControlLayout.ResizelHeight(10);
			// Identity 0 splits the overview tab in half and hides the customer-hold horizontal
			// scrollbar. Every other identity, including 1, uses thirds, and splitContainer3 is
			// then reduced by the scaled 10-pixel splitter width.
			if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 0)
			{
				splitContainer2.SplitterDistance = tabOverviewF2.Height / 2;
				dgvCustomerHold.IsScrollHVisible = false;
			}
			else
			{
				splitContainer2.SplitterDistance = tabOverviewF2.Height / 3;
				splitContainer3.SplitterDistance = tabOverviewF2.Height / 3 - ControlLayout.ResizelHeight(10);
			}
			pnllabHoldDetailF2.Width = ControlsRectangle["MainForm"][pnllabHoldDetailF2.Name].Width;
			labHoldDetail.Padding = new Padding(0, ControlsRectangle["MainForm"][labHoldDetail.Name].Y, 0, 0);
			pnlZhijianCustomer.Width = ControlsRectangle["MainForm"][pnlZhijianCustomer.Name].Width;
			labZhiJianOrder.Padding = new Padding(0, ControlsRectangle["MainForm"][labZhiJianOrder.Name].Y, 0, 0);
			labCustomerHold.Padding = new Padding(0, ControlsRectangle["MainForm"][labCustomerHold.Name].Y, 0, 0);
			pnllabMemberFund.Width = ControlsRectangle["MainForm"][pnllabMemberFund.Name].Width;
			labMemberFund.Padding = new Padding(0, ControlsRectangle["MainForm"][labMemberFund.Name].Y, 0, 0);
			pnlOrderQueryCondition.Height = ControlsRectangle["MainForm"][pnlOrderQueryCondition.Name].Height;
			// Every child of the order query panel is placed from config first. The following
			// lines then override the Y of the combo boxes and buttons, aligning them vertically
			// with labCommodityF3 by their own heights.
			foreach (Control control2 in pnlOrderQueryCondition.Controls)
			{
				SetControl(control2);
			}
			cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(labCommodityF3, cboCommodityName.Height));
			cboOrderType.Location = new Point(cboOrderType.Location.X, FormStyleConfig.CalculateY(labCommodityF3, cboOrderType.Height));
			cboOrderState.Location = new Point(cboOrderState.Location.X, FormStyleConfig.CalculateY(labCommodityF3, cboOrderState.Height));
			cboBuySell.Location = new Point(cboBuySell.Location.X, FormStyleConfig.CalculateY(labCommodityF3, cboBuySell.Height));
			cboOpenClose.Location = new Point(cboOpenClose.Location.X, FormStyleConfig.CalculateY(labCommodityF3, cboOpenClose.Height));
			btnQueryF3.Location = new Point(btnQueryF3.Location.X, FormStyleConfig.CalculateY(labCommodityF3, btnQueryF3.Height));
			btnResetF3.Location = new Point(btnResetF3.Location.X, FormStyleConfig.CalculateY(labCommodityF3, btnResetF3.Height));
			pnlTradeQueryCondition.Height = ControlsRectangle["MainForm"][pnlTradeQueryCondition.Name].Height;
			// Same two-step placement for the trade query panel, with labCommodityF4 as the
			// alignment reference.
			foreach (Control control3 in pnlTradeQueryCondition.Controls)
			{
				SetControl(control3);
			}
			cboCommodityNameF4.Location = new Point(cboCommodityNameF4.Location.X, FormStyleConfig.CalculateY(labCommodityF4, cboCommodityNameF4.Height));
			cboBuySellF4.Location = new Point(cboBuySellF4.Location.X, FormStyleConfig.CalculateY(labCommodityF4, cboBuySellF4.Height));
			cboOpenCloseF4.Location = new Point(cboOpenCloseF4.Location.X, FormStyleConfig.CalculateY(labCommodityF4, cboOpenCloseF4.Height));
			btnQueryF4.Location = new Point(btnQueryF4.Location.X, FormStyleConfig.CalculateY(labCommodityF4, btnQueryF4.Height));
			btnResetF4.Location = new Point(btnResetF4.Location.X, FormStyleConfig.CalculateY(labCommodityF4, btnResetF4.Height));
			// SetFirmControl is applied to the panel itself as well as to each of its children.
			SetFirmControl(pnlFirmInfoFlag);
			foreach (Control control5 in pnlFirmInfoFlag.Controls)
			{
				SetFirmControl(control5);
			}
			foreach (Control control7 in pnlCommodityCondition.Controls)
			{
				SetCommodityControl(control7);
			}
			// Aligns the commodity combo box and query button with labCommodityF8 after the
			// panel's children have been placed.
			cboCommodityNameF8.Location = new Point(cboCommodityNameF8.Location.X, FormStyleConfig.CalculateY(labCommodityF8, cboCommodityNameF8.Height));
			btnQueryF8.Location = new Point(btnQueryF8.Location.X, FormStyleConfig.CalculateY(labCommodityF8, btnQueryF8.Height));
			foreach (Control control8 in pnlCommodityFlag.Controls)
			{
				SetCommodityControl(control8);
			}
			// Scales the current widths, so each call rescales whatever value is present at the
			// time.
			splitHQ.SplitterWidth = ControlLayout.ResizeWidth(splitHQ.SplitterWidth);
			labBroder.Width = ControlLayout.ResizeWidth(labBroder.Width);
			splitContainer1.SplitterWidth = ControlLayout.ResizeWidth(splitContainer1.SplitterWidth);
			splitContainer4.SplitterWidth = ControlLayout.ResizeWidth(splitContainer4.SplitterWidth);
			SysFont.GetFont(EFontSize.FontSize16, CreateGraphics());
			// Fonts smaller than 10pt are replaced by a 10pt font with the same name, style and
			// unit. The shared font is then given to all five top-menu buttons.
			Font font = SysFont.GetFont(EFontSize.FontSize14, CreateGraphics());
			if (font.Size <= 10f)
			{
				font = new Font(font.Name, 10f, font.Style, font.Unit);
			}
			btnHQAnalyze.Font = font;
			btnOpenWarehouse.Font = font;
			btnCloseWarehouse.Font = font;
			btnAlert.Font = font;
			btnConfig.Font = font;
		}
	}
}
