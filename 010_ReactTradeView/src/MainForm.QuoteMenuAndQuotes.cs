/*
 * Handles the quote grid's right-click actions and builds the member quote table for the main
 * form. Each menu handler reads the selected dgvHQ row (at hqRowIndex) or the passed order into an
 * info object and opens a modal dialog. When that dialog reports a confirmed close, the handler
 * re-queries funds, the firm label, the refresh flag, holdings and the holdings tab in one fixed
 * sequence. Quotes load through QueryHQData, which starts an asynchronous query whose callback
 * marshals the result onto synchronizationContest and into FillHQ. FillHQ picks the list type by
 * the current user's identity and binds a DataView over a freshly built DataSet. For members, that
 * DataSet comes from GetMemberHQDataSet, which merges commodities, member quotes and spot
 * listings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using OwnDrawControl.Zenvovel.Control.MyDataGridView;

using UtilSendMessage;


using SYSCommon;
using SYSCommon.Library;

using UtilCommon;

using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

using ReactService;
using ReactService.Enum;
using ReactService.VO;
using ReactService.Handle;
using ReactService.Service;

using ReactTradeView.Library;
using ReactTradeView.VO;
using ReactTradeView.ReactEnum;
using ReactTradeView.DialogForm;

namespace ReactTradeView
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 右键事件相关

        /// <summary>
        /// Opens the listing-detail dialog for the quote row at hqRowIndex. Seven cells are copied
        /// into a DelistDetailInfo as strings. If any cell holds a null value, ToString throws, the
        /// exception is logged below and no dialog is shown. The dialog is modal, so this handler
        /// returns only after it closes, and nothing is refreshed afterwards.
        /// </summary>
        private void tsmDelistDetail_Click(Object sender, EventArgs e)
        {
            try
            {
                // hqRowIndex must point at an existing row of dgvHQ; an out-of-range index throws
                // and is caught by this handler's catch.
                DataGridViewRow row = dgvHQ.Rows[hqRowIndex];
                DelistDetailInfo info = new DelistDetailInfo();
                info.commodityID        = row.Cells["CommodityID"].Value.ToString();
                info.commodityName      = row.Cells["CommodityName"].Value.ToString();
                info.tradeType          = row.Cells["TraderType"].Value.ToString();
                info.otherID            = row.Cells["GuaPaiID"].Value.ToString();
                info.buySell            = row.Cells["HQBuySell"].Value.ToString();
                info.surplusDelistQty   = row.Cells["SurplusNum"].Value.ToString();
                info.DeliverEnableDay   = row.Cells["GracePeriod"].Value.ToString();

                DelistDetail dlg = new DelistDetail(this, info);
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("挂牌详情出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Opens the delivery dialog for the selected quote row. It passes the listing price as
        /// deliveryPrice and the DaySurplusNum cell as the remaining quantity. In the member table
        /// built below, DaySurplusNum is written only for spot-listing rows, so exchange quote rows
        /// arrive here without that cell set.
        /// </summary>
        private void tsmDelistDelivery_Click(Object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = dgvHQ.Rows[hqRowIndex];
                DeliveryInfo info = new DeliveryInfo();
                info.commodityID = row.Cells["CommodityID"].Value.ToString();
                info.otherID = row.Cells["GuaPaiID"].Value.ToString();
                info.buySell = row.Cells["HQBuySell"].Value.ToString();
                info.deliveryPrice = row.Cells["GuaPaiPrice"].Value.ToString();
                info.surplusDelistQty = row.Cells["DaySurplusNum"].Value.ToString();

                DelistDelivery dlg = new DelistDelivery(this, info);
                dlg.ShowDialog();

                // The refresh runs only when the dialog reports IsCloseButtonOKOrCancel as true.
                // It is the same sequence used after each trade dialog in HQCtrlEvent: funds only
                // for identity type 1, then the firm label, the refresh flag, holdings and the
                // holdings tab.
                if (dlg.IsCloseButtonOKOrCancel)
                {
                    // IdentityType is stored as a string and converted with StrToInt. Only a value
                    // of 1 triggers the funds query; any other value goes straight to the label
                    // refresh.
                    if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                    {
                        QueryFirmFunds();
                    }

                    QueryFirmInfoLable();
                    UpdateRefreshFlag();

                    QueryMuchHold(); // 刷新持仓信息
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("摘牌交收出错，错误原因：" + ex.Message);
            }
        }

        /**
         * @function  行情右键事件
         * @param     tradeMenu   行情右键类型
         */
        private void HQCtrlEvent(ETradeMenu tradeMenu, String commodityID, Boolean buySell, OrderShowInfo order)
        {
            // Dispatches one quote menu action. The two open-price cases build the same DelistForm
            // and differ only in TradeType: Market for OpenPrice_S, Limit for OpenPrice_L.
            // ClosePrice_S builds a BuyBackForm instead, and any other ETradeMenu value falls
            // through the switch and does nothing. Each form is stored in a field (delistForm or
            // buyBackForm), so the last opened instance stays reachable after its dialog closes.
            try
            {
                switch (tradeMenu)
                {
                    case ETradeMenu.OpenPrice_S:
                    {
                        delistForm = new DelistForm(this, order);
                        // buySell true maps to the 卖 code and false to the 买 code, each as the
                        // enum's numeric string from ToString("d"). The commodity comes from the
                        // commodityID parameter, not from order.
                        delistForm.CurrentBuySell = buySell ? ReactService.Enum.EBuySell.卖.ToString("d") : ReactService.Enum.EBuySell.买.ToString("d");
                        delistForm.CurrentCommodityID = commodityID;
                        delistForm.TradeType = ReactService.Enum.ETradeType.Market;
                        delistForm.ShowDialog();

                        // Same post-trade refresh as the delivery handler, run only when the form
                        // reports IsButtonOKOrCancel.
                        if (delistForm.IsButtonOKOrCancel)
                        {
                            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                            {
                                QueryFirmFunds();
                            }

                            QueryFirmInfoLable();
                            UpdateRefreshFlag();

                            QueryMuchHold(); // 刷新持仓信息
                            TabSelectMuch(null);
                        }
                    }break;
                    case ETradeMenu.OpenPrice_L:
                    {
                        delistForm = new DelistForm(this, order);
                        delistForm.CurrentBuySell = buySell ? ReactService.Enum.EBuySell.卖.ToString("d") : ReactService.Enum.EBuySell.买.ToString("d");
                        delistForm.CurrentCommodityID = commodityID;
                        delistForm.TradeType = ReactService.Enum.ETradeType.Limit;
                        delistForm.ShowDialog();

                        if (delistForm.IsButtonOKOrCancel)
                        {
                            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                            {
                                QueryFirmFunds();
                            }

                            QueryFirmInfoLable();
                            UpdateRefreshFlag();

                            QueryMuchHold(); // 刷新持仓信息
                            TabSelectMuch(null);
                        }
                    }break;
                    case ETradeMenu.ClosePrice_S:
                    {
                        buyBackForm = new BuyBackForm(this, order);
                        // The close direction comes from the order's displayed label, compared
                        // with the HQBuySell1 and HQBuySell2 resource strings. Label 1 sets the 买
                        // code and label 2 the 卖 code. If the label matches neither,
                        // CurrentBuySell keeps whatever value the form already had.
                        if (order.buySell == ReaderResourceObject.GetResourceString("HQBuySell1"))
                        {
                            buyBackForm.CurrentBuySell = ReactService.Enum.EBuySell.买.ToString("d");
                        }
                        else if (order.buySell == ReaderResourceObject.GetResourceString("HQBuySell2"))
                        {
                            buyBackForm.CurrentBuySell = ReactService.Enum.EBuySell.卖.ToString("d");
                        }
                        buyBackForm.CloseTradeType = ReactService.Enum.ETradeType.Market;
                        buyBackForm.CurrentCommodityID = order.commodityID;
                        // IsCloseAppointHolding is set to false here. The form instead receives
                        // closable quantities for every commodity through CloseCommodityInfoList,
                        // filled below.
                        buyBackForm.IsCloseAppointHolding = false;
                        Dictionary<String, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                        // With no commodity collection, the whole method returns at this point: no
                        // dialog is shown and nothing is refreshed.
                        if (commodityCollection == null)
                        {
                            return;
                        }
                        // Builds one CloseCommodityInfoVO per commodity by scanning every row of
                        // dgvHold. A 买 holding puts its CurHoldQuantity into CloseMaxSellQty, and
                        // a 卖 holding puts it into CloseMaxBuyQty. Example: rows (C1, 买, 20) and
                        // (C1, 卖, 5) give C1 a max sell of 20 and a max buy of 5. If several rows
                        // share a commodity and side, the last one scanned wins.
                        foreach (KeyValuePair<String, CommodityCollectionVO> pair in commodityCollection)
                        {
                            CloseCommodityInfoVO infoVO = new CloseCommodityInfoVO();
                            infoVO.CommodityID = pair.Key;
                            foreach (DataGridViewRow holdRow in dgvHold.Rows)
                            {
                                if (holdRow.Cells["CommodityID"].Value.ToString().Equals(infoVO.CommodityID))
                                {
                                    if (holdRow.Cells["BuySell"].Value.ToString().Equals(ReactService.Enum.EBuySell.买.ToString("d")))
                                    {
                                        infoVO.CloseMaxSellQty = ConvertType.StrToLong(holdRow.Cells["CurHoldQuantity"].Value.ToString());
                                    }
                                    else if (holdRow.Cells["BuySell"].Value.ToString().Equals(ReactService.Enum.EBuySell.卖.ToString("d")))
                                    {
                                        infoVO.CloseMaxBuyQty = ConvertType.StrToLong(holdRow.Cells["CurHoldQuantity"].Value.ToString());
                                    }
                                }
                            }
                            // Every commodity in the collection is added, keyed by its ID, even
                            // when no holding row set either maximum.
                            buyBackForm.CloseCommodityInfoList.Add(pair.Key, infoVO);
                        }

                        buyBackForm.ShowDialog();

                        if (buyBackForm.IsCloseButtonOKOrCancel)
                        {
                            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                            {
                                QueryFirmFunds();
                            }

                            QueryFirmInfoLable();
                            UpdateRefreshFlag();

                            QueryMuchHold(); // 刷新持仓信息
                            TabSelectMuch(null);
                        }
                    } break;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("执行行情右键事件出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 行情处理相关

        /**
         * @function  向服务器端异步查询行情数据
         */
        private void QueryHQData()
        {
            // Starts a quote query without blocking the form. The service is created on first use
            // and reused on later calls, and each call passes a new CommDataQueryConditionVO with
            // default values. Only exceptions raised while starting the call are caught here; the
            // result arrives later through FillHQCallback.
            WaitCallback callback = new WaitCallback(FillHQCallback);
            CommDataQueryConditionVO queryCondition = new CommDataQueryConditionVO();
            if (hqQueryService == null)
            {
                hqQueryService = new CommDataQueryService();
            }

            try
            {
                hqQueryService.QueryCommDataByAsync(queryCondition, callback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询行情信息出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Runs on whatever thread the query service uses for its callback. Send marshals FillHQ
        /// onto synchronizationContest and blocks this thread until FillHQ returns. As a result,
        /// FillHQ, which binds dgvHQ, runs on that context rather than on the calling thread.
        /// </summary>
        private void FillHQCallback(object o)
        {
            SendOrPostCallback callback = new SendOrPostCallback(FillHQ);
            synchronizationContest.Send(callback, o);
        }

        /**
         * @function  填充hq行情数据
         * @param     o object类型, List<CommDataCollectionVO>或List<CommDataMemberCollectionVO>类型
         */
        public void FillHQ(object o)
        {
            // A null result leaves the grid and hqDataSet unchanged.
            if (o == null)
            {
                return;
            }
            try
            {
                // The runtime type of o must match the identity: traders expect
                // List<CommDataCollectionVO> and members List<CommDataMemberCollectionVO>. A
                // mismatch throws InvalidCastException, which is logged. Any other identity leaves
                // the grid as it was.
                EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (identity == EIdentity.交易员)
                {
                    List<CommDataCollectionVO> hqInfoList = (List<CommDataCollectionVO>)o;

                    // hqDataSet is replaced on every call, but a new DataView is bound only when
                    // the builder returns a set. A null result keeps the previous grid binding
                    // while hqDataSet itself becomes null.
                    hqDataSet = GetHQDataSet(hqInfoList);
                    if (hqDataSet != null)
                    {
                        DataView view = new DataView(hqDataSet.Tables["HQTable"]);
                        dgvHQ.DataSource = view;
                    }
                }
                else if (identity == EIdentity.会员)
                {
                    List<CommDataMemberCollectionVO> hqMemberInfoList = (List<CommDataMemberCollectionVO>)o;

                    hqDataSet = GetMemberHQDataSet(hqMemberInfoList);
                    if (hqDataSet != null)
                    {
                        DataView view = new DataView(hqDataSet.Tables["HQMemberTable"]);
                        dgvHQ.DataSource = view;
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充行情datagridview出错，错误原因：" + ex.Message);
            }
        }

        /**
         * @function  根据交易所返回的会员行情信息，获取需要填充行情的DataSet
         * @param     hqMemberInfoList 行情信息（会员） 
         */
        private DataSet GetMemberHQDataSet(List<CommDataMemberCollectionVO> hqMemberInfoList)
        {
            // A null quote list yields null, which FillHQ treats as nothing to bind.
            if (hqMemberInfoList == null)
            {
                return null;
            }

            try
            {
                // Columns come from dictHQColumnInfo in its enumeration order, each typed through
                // DataGridViewHandle.GetColumnType. Every cell write below is guarded by
                // Columns.Contains, so the configured column set decides which fields appear.
                DataSet dsHQMember = new DataSet();

                DataRow dr;

                DataTable dtHQMember = new DataTable("HQMemberTable");
                foreach(KeyValuePair<String, ColItemInfoVO> pair in this.dictHQColumnInfo)
                {
                    DataColumn dc = new DataColumn(pair.Key);
                    dc.DataType = DataGridViewHandle.GetColumnType(pair.Value.DataType);
                    dtHQMember.Columns.Add(dc);
                }

                dsHQMember.Tables.Add(dtHQMember);

                Dictionary<String, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                // especialMemberList is indexed at [0] for each exchange quote row built below, so
                // it needs at least one entry whenever such a row is built. Otherwise the
                // exception is caught at the end and the whole set comes back null.
                List<EspecialMemberCollectionVO> especialMemberList = EspecialMemberCollectionHandle.GetEspecialMemberCollection();
                List<SpotPendingOrderCollectionVO> spotPendingOrderList = SpotPendingOrderCollectionHandle.GetEspecialMemberCollection();
                // holdIdentityType decides which Operation icon the exchange quote rows receive.
                EIdentity holdIdentityType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                // Without a commodity collection, the table is returned with its columns but no
                // rows. Spot listings are not loaded either, since each one is checked against
                // that collection.
                if (commodityCollection == null)
                {
                    return dsHQMember;
                }
                // Each commodity yields either nothing or a pair of rows, one for the buy side and
                // one for the sell side of the member quote. Example: of three commodities,
                // suppose one fails HandleMyCommodity and one has no quote. Only the third then
                // produces rows, giving two rows before spot listings are appended.
                foreach (KeyValuePair<String, CommodityCollectionVO> pairCommodity in commodityCollection)
                {
                    dr = dtHQMember.NewRow();

                    if (dtHQMember.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = pairCommodity.Key;

                        // The HandleMyCommodity filter runs only when a CommodityID column exists.
                        // A false result skips the commodity before any row is added.
                        if (BizController.HandleMyCommodity(pairCommodity.Key) == false)
                        {
                            continue;
                        }
                    }
                    if (dtHQMember.Columns.Contains("GuaPaiID"))
                    {
                        dr["GuaPaiID"] = especialMemberList[0].EspecialMemberID;
                    }
                    if (dtHQMember.Columns.Contains("CommodityName"))
                    {
                        dr["CommodityName"] = pairCommodity.Value.CommodityName;
                    }
                    if (dtHQMember.Columns.Contains("TraderType"))
                    {
                        dr["TraderType"] = ReaderResourceObject.GetResourceString("TraderType1");
                    }
                    if (dtHQMember.Columns.Contains("HQBuySell"))
                    {
                        dr["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell1");
                    }
                    // Linear search for the first quote with this CommodityID; later duplicates
                    // are ignored. When none matches, the partly filled dr is never added to the
                    // table, so the commodity shows no rows.
                    CommDataMemberCollectionVO vo = null;
                    Boolean hasMemberInfo = false;
                    for (int i = 0; i < hqMemberInfoList.Count; i++)
                    {
                        if (hqMemberInfoList[i].CommodityID == pairCommodity.Key)
                        {
                            hasMemberInfo = true;
                            vo = hqMemberInfoList[i];
                            break;
                        }
                    }
                    // Buy-side row, labelled HQBuySell1. Its listing price and remaining quantity
                    // come from BuyPrice and BuyGuaPaiQty. Its delivery periods come from the
                    // commodity's Buy* fields, and GuaPaiNum from ListingBNum.
                    if (hasMemberInfo)
                    {
                        if (dtHQMember.Columns.Contains("Manufacturer"))
                        {
                            dr["Manufacturer"] = vo.Manufacturer;
                        }
                        if (dtHQMember.Columns.Contains("GuaPaiPrice"))
                        {
                            dr["GuaPaiPrice"] = vo.BuyPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("SurplusNum"))
                        {
                            dr["SurplusNum"] = vo.BuyGuaPaiQty;
                        }
                        if (dtHQMember.Columns.Contains("GracePeriod"))
                        {
                            dr["GracePeriod"] = commodityCollection[vo.CommodityID].BuyDeliveryGracePeriod;
                        }
                        if (dtHQMember.Columns.Contains("ReadyDelivery"))
                        {
                            dr["ReadyDelivery"] = commodityCollection[vo.CommodityID].BuyDeliveryPreparationPeriod;
                        }
                        if (dtHQMember.Columns.Contains("SellPrice"))
                        {
                            dr["SellPrice"] = vo.SellPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("BuyPrice"))
                        {
                            dr["BuyPrice"] = vo.BuyPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("HighPrice"))
                        {
                            dr["HighPrice"] = vo.HighPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("LowPrice"))
                        {
                            dr["LowPrice"] = vo.LowPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("PriceTime"))
                        {
                            dr["PriceTime"] = vo.Time.ToString();
                        }
                        if (dtHQMember.Columns.Contains("BrandName"))
                        {
                            dr["BrandName"] = vo.BrandName.ToString();
                        }
                        if (dtHQMember.Columns.Contains("GuaPaiNum"))
                        {
                            dr["GuaPaiNum"] = vo.ListingBNum;
                        }
                        if (dtHQMember.Columns.Contains("Dayshengtieshui"))
                        {
                            dr["Dayshengtieshui"] = vo.Dayshengtieshui.ToString();
                        }
                        if (dtHQMember.Columns.Contains("LastTime"))
                        {
                            dr["LastTime"] = vo.LastTime.ToString();
                        }
                        // The Operation icon is loaded from the file under SkinColorURL and
                        // resized for each row. Traders get PMESStr_HQ_Operation.png and members
                        // PMESStr_HQ_Operation1.png; any other identity leaves the cell empty.
                        if (dtHQMember.Columns.Contains("Operation"))
                        {
                            if (holdIdentityType == EIdentity.交易员)
                            {
                                dr["Operation"] = ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation.png"));
                            }
                            else if (holdIdentityType == EIdentity.会员)
                            {
                                dr["Operation"] = ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation1.png"));
                            }
                        }
                        dtHQMember.Rows.Add(dr);

                        // Sell-side row for the same quote, built on a fresh DataRow labelled
                        // HQBuySell2. It uses SellPrice as the listing price, SellGuaPaiQty, the
                        // commodity's Sell* delivery periods and ListingSNum. The Dayshengtieshui
                        // column takes SellDPremium here, where the buy row used Dayshengtieshui.
                        // Both rows carry the SellPrice and BuyPrice columns alike.
                        dr = dtHQMember.NewRow();
                        if (dtHQMember.Columns.Contains("CommodityID"))
                        {
                            dr["CommodityID"] = pairCommodity.Key;

                            if (BizController.HandleMyCommodity(pairCommodity.Key) == false)
                            {
                                continue;
                            }
                        }
                        if (dtHQMember.Columns.Contains("GuaPaiID"))
                        {
                            dr["GuaPaiID"] = especialMemberList[0].EspecialMemberID;
                        }
                        if (dtHQMember.Columns.Contains("CommodityName"))
                        {
                            dr["CommodityName"] = pairCommodity.Value.CommodityName;
                        }
                        if (dtHQMember.Columns.Contains("TraderType"))
                        {
                            dr["TraderType"] = ReaderResourceObject.GetResourceString("TraderType1");
                        }
                        if (dtHQMember.Columns.Contains("HQBuySell"))
                        {
                            dr["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell2");
                        }
                        if (dtHQMember.Columns.Contains("Manufacturer"))
                        {
                            dr["Manufacturer"] = vo.Manufacturer;
                        }
                        if (dtHQMember.Columns.Contains("GuaPaiPrice"))
                        {
                            dr["GuaPaiPrice"] = vo.SellPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("SurplusNum"))
                        {
                            dr["SurplusNum"] = vo.SellGuaPaiQty;
                        }
                        if (dtHQMember.Columns.Contains("GracePeriod"))
                        {
                            dr["GracePeriod"] = commodityCollection[vo.CommodityID].SellDeliveryGracePeriod;
                        }
                        if (dtHQMember.Columns.Contains("ReadyDelivery"))
                        {
                            dr["ReadyDelivery"] = commodityCollection[vo.CommodityID].SellDeliveryPreparationPeriod;
                        }
                        if (dtHQMember.Columns.Contains("SellPrice"))
                        {
                            dr["SellPrice"] = vo.SellPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("BuyPrice"))
                        {
                            dr["BuyPrice"] = vo.BuyPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("HighPrice"))
                        {
                            dr["HighPrice"] = vo.HighPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("LowPrice"))
                        {
                            dr["LowPrice"] = vo.LowPrice.ToString();
                        }
                        if (dtHQMember.Columns.Contains("PriceTime"))
                        {
                            dr["PriceTime"] = vo.Time.ToString();
                        }
                        if (dtHQMember.Columns.Contains("BrandName"))
                        {
                            dr["BrandName"] = vo.BrandName.ToString();
                        }
                        if (dtHQMember.Columns.Contains("GuaPaiNum"))
                        {
                            dr["GuaPaiNum"] = vo.ListingSNum;
                        }
                        if (dtHQMember.Columns.Contains("Dayshengtieshui"))
                        {
                            dr["Dayshengtieshui"] = vo.SellDPremium.ToString();
                        }
                        if (dtHQMember.Columns.Contains("LastTime"))
                        {
                            dr["LastTime"] = vo.LastTime.ToString();
                        }
                        if (dtHQMember.Columns.Contains("Operation"))
                        {
                            if (holdIdentityType == EIdentity.交易员)
                            {
                                dr["Operation"] = ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation.png"));
                            }
                            else if (holdIdentityType == EIdentity.会员)
                            {
                                dr["Operation"] = ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation1.png"));
                            }
                        }
                        dtHQMember.Rows.Add(dr);
                    }
                }
                // 加载现货挂牌信息
                if (spotPendingOrderList != null && spotPendingOrderList.Count > 0)
                {
                    // Spot listings are appended after all exchange quote rows, one row per
                    // listing whose commodity is in commodityCollection. Unlike exchange rows,
                    // they are not passed through HandleMyCommodity.
                    for (int i = 0; i < spotPendingOrderList.Count; i++)
                    {
                        SpotPendingOrderCollectionVO vo_spot = spotPendingOrderList[i];
                        if (commodityCollection.ContainsKey(vo_spot.CommodityID)) // 会员具有查看品种权限
                        {
                            dr = dtHQMember.NewRow();
                            if (dtHQMember.Columns.Contains("GuaPaiID"))
                            {
                                // GuaPaiID holds the listing member's ID here, instead of the
                                // first special member's ID used for exchange rows. TraderType
                                // uses the TraderType2 label.
                                dr["GuaPaiID"] = vo_spot.ListingMemberID;
                            }
                            if (dtHQMember.Columns.Contains("CommodityName"))
                            {
                                dr["CommodityName"] = commodityCollection[vo_spot.CommodityID].CommodityName;
                            }
                            if (dtHQMember.Columns.Contains("CommodityID"))
                            {
                                dr["CommodityID"] = vo_spot.CommodityID;
                            }
                            if (dtHQMember.Columns.Contains("TraderType"))
                            {
                                dr["TraderType"] = ReaderResourceObject.GetResourceString("TraderType2");
                            }
                            if (dtHQMember.Columns.Contains("Manufacturer"))
                            {
                                dr["Manufacturer"] = vo_spot.Manufacturer;
                            }
                            if (dtHQMember.Columns.Contains("HQBuySell"))
                            {
                                // BuySell is an int compared with the 买 enum value. Any other
                                // value, not only the 卖 value, is shown with the HQBuySell2 label.
                                if (vo_spot.BuySell == (int)EBuySell.买)
                                {
                                    dr["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell1");
                                }
                                else
                                {
                                    dr["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell2");
                                }
                            }
                            if (dtHQMember.Columns.Contains("GuaPaiPrice"))
                            {
                                dr["GuaPaiPrice"] = vo_spot.ListingPrice.ToString();
                            }
                            if (dtHQMember.Columns.Contains("SurplusNum"))
                            {
                                dr["SurplusNum"] = vo_spot.ListingQuantity.ToString();
                            }
                            if (dtHQMember.Columns.Contains("GracePeriod"))
                            {
                                // A DeliveryGraceDate of -1 is shown as "-"; any other value is
                                // written as its number text.
                                if (vo_spot.DeliveryGraceDate == -1)
                                {
                                    dr["GracePeriod"] = "-";
                                }
                                else
                                {
                                    dr["GracePeriod"] = vo_spot.DeliveryGraceDate.ToString();
                                }
                            }
                            if (dtHQMember.Columns.Contains("ReadyDelivery"))
                            {
                                dr["ReadyDelivery"] = vo_spot.DeliveryPlanDate.ToString();
                            }
                            if (dtHQMember.Columns.Contains("BrandName"))
                            {
                                dr["BrandName"] = vo_spot.BrandName.ToString();
                            }
                            if (dtHQMember.Columns.Contains("GuaPaiNum"))
                            {
                                dr["GuaPaiNum"] = vo_spot.ListingBNum;
                            }
                            if (dtHQMember.Columns.Contains("Dayshengtieshui"))
                            {
                                dr["Dayshengtieshui"] = vo_spot.Dayshengtieshui.ToString();
                            }
                            if (dtHQMember.Columns.Contains("LastTime"))
                            {
                                dr["LastTime"] = vo_spot.LastTime.ToString();
                            }
                            // DaySurplusNum is filled only for spot rows; tsmDelistDelivery reads
                            // it as the quantity still open for delisting.
                            if (dtHQMember.Columns.Contains("DaySurplusNum"))
                            {
                                dr["DaySurplusNum"] = vo_spot.CurRemindDelistQuantity.ToString();
                            }
                            // Spot rows get the Pay.png icon whatever the user's identity.
                            dr["Operation"] = ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Pay.png"));
                            dtHQMember.Rows.Add(dr);
                        }
                    }
                }
                // The returned set holds one table named HQMemberTable, which FillHQ binds by that
                // name.
                return dsHQMember;
            }
            catch (Exception ex)
            {
                // Any failure while building is logged and turns the whole result into null. This
                // includes an image file that Bitmap cannot load and an empty especialMemberList.
                ReactMemoryData.GetInstance().ReactLogger.Error("获取会员行情dataset出错，错误原因：" + ex.Message);
                return null;
            }
        }
        #endregion
    }
}
