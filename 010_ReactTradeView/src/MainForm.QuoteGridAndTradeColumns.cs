/*
 * Builds and refreshes the quote grid dgvHQ and sets up the trade grid dgvTradeF4 on the main
 * form. GetHQDataSet turns a quote list and the cached commodity, member and spot-order
 * collections into an HQTable. That table holds a buy row and a sell row for each quoted
 * commodity, followed by one row for each spot order. UPDataHQDataGrid later rewrites prices,
 * quantities and colours in the existing dgvHQ rows without rebuilding them. For the trade grid,
 * InitTradeColumnInfoF4 must run before InitTradeContextMenuStripF4, because the menu is built
 * from the dictTradeColumnInfo it loads. cboF4_SelectedIndexChanged re-filters, re-sorts and
 * rebinds tradeDataSet after InitTradeCboData has filled the three filter boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using UtilLog;
using UtilCommon;
using ReactProtocol;
using ReactService;
using ReactService.Handle;
using ReactTradeView.Library;
using Timer = System.Threading.Timer;
using SYSCommon;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UtilFile.INI;
using CommunicateInterface;
using ZenvovelDIYForm;
using ReactService.Enum;
using ReactProtocol.Zenvovel.VO;
using System.Drawing.Drawing2D;
using ReactTradeView.VO;

using ReactResultCollectionVO = ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
namespace ReactTradeView
{
    public partial class MainForm : Form
    {
        #region 行情数据绑定相关方法

        /// <summary>
        /// 获取界面绑定的dataset
        /// </summary>
        private DataSet GetHQDataSet(List<ReactResultCollectionVO.CommDataCollectionVO> hqInfoList)
        {
            // A null quote list gives a null result, the same value the catch block returns, so
            // callers cannot tell this case apart from a failure.
            if (hqInfoList == null)
            {
                return null;
            }
            try
            {
                // The columns come from dictHQColumnInfo, so every "Columns.Contains" check below
                // lets the column configuration decide which fields are filled; a field with no
                // configured column is simply not written.
                DataSet resultDataSet = new DataSet();
                #region 行情
                DataRow hqRow;
                DataTable hqTable = new DataTable("HQTable");
                foreach (KeyValuePair<string, ColItemInfoVO> temp in dictHQColumnInfo)
                {
                    DataColumn column = new DataColumn(temp.Key);
                    // GetColumnType maps the configured DataType to a .NET type, so a value
                    // assigned later must be convertible to that type or the assignment throws and
                    // the whole build falls into the catch.
                    column.DataType = DataGridViewHandle.GetColumnType(temp.Value.DataType);
                    hqTable.Columns.Add(column);
                }
                resultDataSet.Tables.Add(hqTable);

                // All three collections are read once per call. The commodity dictionary drives
                // the main loop, and spot orders are kept only when their CommodityID is a key of
                // it.
                Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> dictCommodity = (Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                List<ReactResultCollectionVO.EspecialMemberCollectionVO> especialMemberList = (List<ReactResultCollectionVO.EspecialMemberCollectionVO>)EspecialMemberCollectionHandle.GetEspecialMemberCollection();
                List<ReactResultCollectionVO.SpotPendingOrderCollectionVO> spotOrderList = (List<ReactResultCollectionVO.SpotPendingOrderCollectionVO>)SpotPendingOrderCollectionHandle.GetEspecialMemberCollection();
                // The identity type is parsed from the current user and later chooses which
                // Operation image the buy and sell rows get.
                EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Without commodities the method returns a data set holding only the empty
                // HQTable, not null, and spot orders are not added either.
                if (dictCommodity == null)
                {
                    return resultDataSet;
                }
                foreach (KeyValuePair<string, ReactResultCollectionVO.CommodityCollectionVO> temp in dictCommodity)
                {
                    // The row is created before the filter and lookup below, but it is only added
                    // to the table if a quote is found, so a commodity that is filtered out or has
                    // no quote leaves no row.
                    hqRow = hqTable.NewRow();
                    // The HandleMyCommodity filter runs only when a CommodityID column is
                    // configured; without that column every commodity passes.
                    if (hqTable.Columns.Contains("CommodityID"))
                    {
                        hqRow["CommodityID"] = temp.Key;

                        if (!BizController.HandleMyCommodity(temp.Key))
                        {
                            continue;
                        }
					}
					if (hqTable.Columns.Contains("GuaPaiID"))
                    {
                        // Only the first entry of the especial member list is used. An empty or
                        // null list throws here, and the catch then returns null for the whole
                        // data set.
                        hqRow["GuaPaiID"] = especialMemberList[0].EspecialMemberID;
                    }
                    if (hqTable.Columns.Contains("CommodityName"))
                    {
                        hqRow["CommodityName"] = temp.Value.CommodityName;
                    }
                    if (hqTable.Columns.Contains("TraderType"))
                    {
                        // Rows built from commodity quotes are tagged with the TraderType1
                        // resource text. UPDataHQDataGrid compares against that exact text to
                        // decide which rows get quantity and listed-price updates.
                        hqRow["TraderType"] = ReaderResourceObject.GetResourceString("TraderType1");
                    }
                    if (hqTable.Columns.Contains("HQBuySell"))
                    {
                        // HQBuySell1 marks this first row as the buy side; the sell-side row below
                        // uses HQBuySell2, and UPDataHQDataGrid reads this text back to choose buy
                        // or sell values.
                        hqRow["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell1");
                    }
                    ReactResultCollectionVO.CommDataCollectionVO hqInfo = null;
                    bool flag = false;
                    // A linear search over the quote list finds the first quote with the same
                    // CommodityID. Later duplicates are ignored, and each commodity costs up to
                    // one full pass over the list.
                    for (int i = 0; i < hqInfoList.Count; i++)
                    {
                        if (hqInfoList[i].CommodityID == temp.Key)
                        {
                            flag = true;
                            hqInfo = hqInfoList[i];
                            break;
                        }
                    }
                    // Both rows for a commodity are added only when a quote was found; otherwise
                    // the loop moves on and the row built so far is dropped.
                    if (flag)
                    {
                        if (hqTable.Columns.Contains("Manufacturer"))
                        {
                            hqRow["Manufacturer"] = hqInfo.Manufacturer;
                        }
                        if (hqTable.Columns.Contains("GuaPaiPrice"))
                        {
                            // On the buy row the listed price is the quote's BuyPrice, written as
                            // a string so UPDataHQDataGrid can parse it back and compare it with
                            // the next price.
                            hqRow["GuaPaiPrice"] = hqInfo.BuyPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("SurplusNum"))
                        {
                            hqRow["SurplusNum"] = hqInfo.BuyGuaPaiQty;
                        }
                        if (hqTable.Columns.Contains("GracePeriod"))
                        {
                            // Grace and preparation periods come from the commodity record, not
                            // the quote, and are looked up again by the quote's CommodityID, which
                            // equals the loop key.
                            hqRow["GracePeriod"] = dictCommodity[hqInfo.CommodityID].BuyDeliveryGracePeriod;
                        }
                        if (hqTable.Columns.Contains("ReadyDelivery"))
                        {
                            hqRow["ReadyDelivery"] = dictCommodity[hqInfo.CommodityID].BuyDeliveryPreparationPeriod;
                        }
                        if (hqTable.Columns.Contains("SellPrice"))
                        {
                            hqRow["SellPrice"] = hqInfo.SellPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("BuyPrice"))
                        {
                            hqRow["BuyPrice"] = hqInfo.BuyPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("HighPrice"))
                        {
                            hqRow["HighPrice"] = hqInfo.HighPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("LowPrice"))
                        {
                            hqRow["LowPrice"] = hqInfo.LowPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("PriceTime"))
                        {
                            hqRow["PriceTime"] = hqInfo.Time.ToString();
                        }
                        if (hqTable.Columns.Contains("BrandName"))
                        {
                            // Calling ToString on BrandName throws if it is null, which sends the
                            // whole build to the catch and yields null.
                            hqRow["BrandName"] = hqInfo.BrandName.ToString();
                        }
                        if (hqTable.Columns.Contains("GuaPaiNum"))
                        {
                            hqRow["GuaPaiNum"] = hqInfo.ListingBNum;
                        }
                        if (hqTable.Columns.Contains("Dayshengtieshui"))
                        {
                            hqRow["Dayshengtieshui"] = hqInfo.Dayshengtieshui.ToString();
                        }
                        if (hqTable.Columns.Contains("LastTime"))
                        {
                            hqRow["LastTime"] = hqInfo.LastTime.ToString();
                        }
                        if (hqTable.Columns.Contains("Operation"))
                        {
                            // The image is loaded from the skin folder on every row, and only Firm
                            // and Member identities get one; for any other identity the Operation
                            // cell is left unset.
                            if (identity == EIdentity.Firm)
                            {
                                hqRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation.png"));
                            }
                            else if (identity == EIdentity.Member)
                            {
                                hqRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation1.png"));
                            }
                        }
                        // The buy row is added first so each commodity appears as a buy row
                        // directly followed by its sell row.
                        hqTable.Rows.Add(hqRow);
                        #region [[[[[[[===== 卖价行情 =====]]]]]]]
                        // The sell row repeats the layout of the buy row but swaps in the
                        // sell-side fields: SellPrice as listed price, SellGuaPaiQty, the sell
                        // delivery periods, ListingSNum and SellDPremium.
                        hqRow = hqTable.NewRow();
                        if (hqTable.Columns.Contains("CommodityID"))
                        {
                            // This filter uses the same key as the one on the buy row, so a
                            // commodity that reached this point passes it again.
                            hqRow["CommodityID"] = temp.Key;

                            if (!BizController.HandleMyCommodity(temp.Key))
                            {
                                continue;
                            }
						}
						if (hqTable.Columns.Contains("GuaPaiID"))
                        {
                            hqRow["GuaPaiID"] = especialMemberList[0].EspecialMemberID;
                        }
                        if (hqTable.Columns.Contains("CommodityName"))
                        {
                            hqRow["CommodityName"] = temp.Value.CommodityName;
                        }
                        if (hqTable.Columns.Contains("TraderType"))
                        {
                            hqRow["TraderType"] = ReaderResourceObject.GetResourceString("TraderType1");
                        }
                        if (hqTable.Columns.Contains("HQBuySell"))
                        {
                            // HQBuySell2 is the text UPDataHQDataGrid takes as "not buy", so this
                            // row later receives sell quantities and sell-price colouring.
                            hqRow["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell2");
                        }
                        if (hqTable.Columns.Contains("Manufacturer"))
                        {
                            hqRow["Manufacturer"] = hqInfo.Manufacturer;
                        }
                        if (hqTable.Columns.Contains("GuaPaiPrice"))
                        {
                            // The sell row lists at SellPrice, while its SellPrice and BuyPrice
                            // columns still show both sides of the quote.
                            hqRow["GuaPaiPrice"] = hqInfo.SellPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("SurplusNum"))
                        {
                            hqRow["SurplusNum"] = hqInfo.SellGuaPaiQty;
                        }
                        if (hqTable.Columns.Contains("GracePeriod"))
                        {
                            hqRow["GracePeriod"] = dictCommodity[hqInfo.CommodityID].SellDeliveryGracePeriod;
                        }
                        if (hqTable.Columns.Contains("ReadyDelivery"))
                        {
                            hqRow["ReadyDelivery"] = dictCommodity[hqInfo.CommodityID].SellDeliveryPreparationPeriod;
                        }
                        if (hqTable.Columns.Contains("SellPrice"))
                        {
                            hqRow["SellPrice"] = hqInfo.SellPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("BuyPrice"))
                        {
                            hqRow["BuyPrice"] = hqInfo.BuyPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("HighPrice"))
                        {
                            hqRow["HighPrice"] = hqInfo.HighPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("LowPrice"))
                        {
                            hqRow["LowPrice"] = hqInfo.LowPrice.ToString();
                        }
                        if (hqTable.Columns.Contains("PriceTime"))
                        {
                            hqRow["PriceTime"] = hqInfo.Time.ToString();
                        }
                        if (hqTable.Columns.Contains("BrandName"))
                        {
                            hqRow["BrandName"] = hqInfo.BrandName.ToString();
                        }
                        if (hqTable.Columns.Contains("GuaPaiNum"))
                        {
                            hqRow["GuaPaiNum"] = hqInfo.ListingSNum;
                        }
                        if (hqTable.Columns.Contains("Dayshengtieshui"))
                        {
                            hqRow["Dayshengtieshui"] = hqInfo.SellDPremium.ToString();
                        }
                        if (hqTable.Columns.Contains("LastTime"))
                        {
                            hqRow["LastTime"] = hqInfo.LastTime.ToString();
                        }
                        if (hqTable.Columns.Contains("Operation"))
                        {
                            if (identity == EIdentity.Firm)
                            {
                                hqRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation.png"));
                            }
                            else if (identity == EIdentity.Member)
                            {
                                hqRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/PMESStr_HQ_Operation1.png"));
                            }
                        }
                        hqTable.Rows.Add(hqRow);
                        #endregion
                    }
                }
                // Spot orders are appended after all quote rows and are not passed through the
                // HandleMyCommodity filter.
                if (spotOrderList != null && spotOrderList.Count > 0)
                {
                    for (int s = 0; s < spotOrderList.Count; s++)
                    {
                        ReactResultCollectionVO.SpotPendingOrderCollectionVO spotOrder = spotOrderList[s];
                        // Orders for a commodity missing from the commodity dictionary are
                        // skipped, because the name lookup below would otherwise throw.
                        if (dictCommodity.ContainsKey(spotOrder.CommodityID))
                        {
                            hqRow = hqTable.NewRow();
                            if (hqTable.Columns.Contains("GuaPaiID"))
                            {
                                hqRow["GuaPaiID"] = spotOrder.ListingMemberID;
                            }
                            if (hqTable.Columns.Contains("CommodityName"))
                            {
                                hqRow["CommodityName"] = dictCommodity[spotOrder.CommodityID].CommodityName;
                            }
                            if (hqTable.Columns.Contains("CommodityID"))
                            {
                                hqRow["CommodityID"] = spotOrder.CommodityID;
                            }
                            if (hqTable.Columns.Contains("TraderType"))
                            {
                                // TraderType2 marks spot rows, and UPDataHQDataGrid leaves their
                                // SurplusNum and GuaPaiPrice untouched because it only rewrites
                                // TraderType1 rows.
                                hqRow["TraderType"] = ReaderResourceObject.GetResourceString("TraderType2");
                            }
                            if (hqTable.Columns.Contains("Manufacturer"))
                            {
                                hqRow["Manufacturer"] = spotOrder.Manufacturer;
                            }
                            if (hqTable.Columns.Contains("HQBuySell"))
                            {
                                // A BuySell value of 1 is shown as buy; every other value,
                                // including unexpected ones, is shown as sell.
                                if (spotOrder.BuySell == 1)
                                {
                                    hqRow["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell1");
                                }
                                else
                                {
                                    hqRow["HQBuySell"] = ReaderResourceObject.GetResourceString("HQBuySell2");
                                }
                            }
                            if (hqTable.Columns.Contains("GuaPaiPrice"))
                            {
                                hqRow["GuaPaiPrice"] = spotOrder.ListingPrice.ToString();
                            }
                            if (hqTable.Columns.Contains("SurplusNum"))
                            {
                                hqRow["SurplusNum"] = spotOrder.ListingQuantity.ToString();
                            }
                            if (hqTable.Columns.Contains("GracePeriod"))
                            {
                                // A DeliveryGraceDate of -1 is shown as "-"; for example, -1 gives
                                // "-" while 5 gives "5".
                                if (spotOrder.DeliveryGraceDate == -1)
                                {
                                    hqRow["GracePeriod"] = "-";
                                }
                                else
                                {
                                    hqRow["GracePeriod"] = spotOrder.DeliveryGraceDate.ToString();
                                }
                            }
                            if (hqTable.Columns.Contains("ReadyDelivery"))
                            {
                                hqRow["ReadyDelivery"] = spotOrder.DeliveryPlanDate.ToString();
                            }
                            if (hqTable.Columns.Contains("DaySurplusNum"))
                            {
                                hqRow["DaySurplusNum"] = spotOrder.CurRemindDelistQuantity.ToString();
                            }
                            if (hqTable.Columns.Contains("BrandName"))
                            {
                                hqRow["BrandName"] = spotOrder.BrandName.ToString();
                            }
                            if (hqTable.Columns.Contains("GuaPaiNum"))
                            {
                                hqRow["GuaPaiNum"] = spotOrder.ListingBNum;
                            }
                            if (hqTable.Columns.Contains("Dayshengtieshui"))
                            {
                                hqRow["Dayshengtieshui"] = spotOrder.Dayshengtieshui.ToString();
                            }
                            if (hqTable.Columns.Contains("LastTime"))
                            {
                                hqRow["LastTime"] = spotOrder.LastTime.ToString();
                            }
                            if (hqTable.Columns.Contains("Operation"))
                            {
                                // Spot rows use the Pay image whatever the user's identity, unlike
                                // the identity-based images on quote rows.
                                hqRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Pay.png"));
                            }
                            hqTable.Rows.Add(hqRow);
                        }
                    }
                }
                #endregion
                return resultDataSet;
            }
            catch (Exception e)
            {
                // Any exception, including an empty member list or a failed image load, is logged
                // and turns into a null result, so callers get no partial data set.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("获取行情dataset出错，错误原因：" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 更新行情数据
        /// </summary>
        public void UPDataHQDataGrid(object o)
        {
            // Runs with a single object parameter, which the body does not read; any exception is
            // logged and stops the rest of the refresh, so rows after the failing one keep their
            // old values.
            try
            {
                #region 行情datagridview
                // An empty grid needs no refresh.
                if (dgvHQ.RowCount == 0)
                {
                    return;
                }
                // The row count is taken once at the start, so rows added or removed while the
                // loop runs are not taken into account.
                for (int i = 0, k = dgvHQ.RowCount; i < k; i++)
                {
                    // The CommodityID cell is assumed to hold a value; a null there throws, and
                    // the whole refresh stops in the catch.
                    string commodityID = dgvHQ.Rows[i].Cells["CommodityID"].Value.ToString();

                    // Identity is read again for every row, so a user change during the loop takes
                    // effect from the next row; for identities other than Firm and Member no price
                    // cells are updated and only the trade-control styling at the end runs.
                    EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    if (identity == EIdentity.Firm)
                    {
                        // Firm users read prices from the common quote collection. If that
                        // collection is null the whole method returns, not just this row, and the
                        // trade-control styling below is skipped as well.
                        Dictionary<string, ReactResultCollectionVO.CommDataCollectionVO> dictHQInfo = (Dictionary<string, ReactResultCollectionVO.CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                        if (dictHQInfo == null)
                        {
                            return;
                        }

                        // A commodity without a quote skips the rest of the loop body, including
                        // the trade-control styling at the end.
                        if (!dictHQInfo.ContainsKey(commodityID))
                        {
                            continue;
                        }
                        // Two decimals is the fallback when the commodity record is missing;
                        // otherwise GetMinSpreadPriceCount supplies the count. For example, a
                        // count of 3 turns 12.34567 into "12.346" through the "F3" format.
                        int count = 2;
                        Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> commodityInfo = (Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityInfo != null && commodityInfo.ContainsKey(commodityID))
                        {
                            count = BizController.GetMinSpreadPriceCount(commodityInfo[commodityID]);
                        }

                        dgvHQ.Rows[i].Cells["SellPrice"].Value = dictHQInfo[commodityID].SellPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["BuyPrice"].Value = dictHQInfo[commodityID].BuyPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["HighPrice"].Value = dictHQInfo[commodityID].HighPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["LowPrice"].Value = dictHQInfo[commodityID].LowPrice.ToString(string.Format("F{0}", count));
                        // PriceTime is written with plain ToString, not the decimal format used
                        // for the prices.
                        dgvHQ.Rows[i].Cells["PriceTime"].Value = dictHQInfo[commodityID].Time.ToString();
                        DataGridViewCellStyle styleGuaPaiPrice = new DataGridViewCellStyle();

                        // Only rows tagged TraderType1 in GetHQDataSet get quantities and
                        // listed-price colours updated here; spot rows keep the values they were
                        // built with.
                        if (dgvHQ.Rows[i].Cells["TraderType"].Value.ToString() == ReaderResourceObject.GetResourceString("TraderType1"))
                        {
                            // The buy row takes the buy-side quantity and the sell row the
                            // sell-side quantity, matching how GetHQDataSet filled SurplusNum.
                            if (dgvHQ.Rows[i].Cells["HQBuySell"].Value.ToString() == ReaderResourceObject.GetResourceString("HQBuySell1"))
                            {
                                dgvHQ.Rows[i].Cells["SurplusNum"].Value = dictHQInfo[commodityID].BuyGuaPaiQty.ToString();
                            }
                            else
                            {
                                dgvHQ.Rows[i].Cells["SurplusNum"].Value = dictHQInfo[commodityID].SellGuaPaiQty.ToString();
                            }

                            if (dgvHQ.Rows[i].Cells["HQBuySell"].Value.ToString() == ReaderResourceObject.GetResourceString("HQBuySell1"))
                            {
                                // The colour compares the price still shown in the cell with the
                                // new quote. If the shown price was 100.5 and BuyPrice is now 101,
                                // the old value is lower, so UpColor is used; a drop uses
                                // DownColor, and no change uses EqualsColor.
                                if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) < dictHQInfo[commodityID].BuyPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.UpColor;
                                }
                                else if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) > dictHQInfo[commodityID].BuyPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.DownColor;
                                }
                                else
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.EqualsColor;
                                }
                                // The style is set before the value is overwritten, because the
                                // comparison above needs the old cell text. The new price is
                                // written with plain ToString, not the F format, so the parse on
                                // the next refresh sees full precision.
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Style = styleGuaPaiPrice;
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value = dictHQInfo[commodityID].BuyPrice.ToString();
                            }
                            else
                            {
                                // The sell row uses the same rule against SellPrice: a shown 50
                                // with a new SellPrice of 49 gives DownColor.
                                if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) < dictHQInfo[commodityID].SellPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.UpColor;
                                }
                                else if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) > dictHQInfo[commodityID].SellPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.DownColor;
                                }
                                else
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.EqualsColor;
                                }
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Style = styleGuaPaiPrice;
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value = dictHQInfo[commodityID].SellPrice.ToString();
                            }
                        }
                    }
                    else if (identity == EIdentity.Member)
                    {
                        // Member users read from the member quote collection instead. Otherwise
                        // this branch follows the Firm branch step for step, including returning
                        // from the whole method when the collection is null.
                        Dictionary<string, ReactResultCollectionVO.CommDataMemberCollectionVO> dictHQInfo = (Dictionary<string, ReactResultCollectionVO.CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                        if (dictHQInfo == null)
                        {
                            return;
                        }

                        if (!dictHQInfo.ContainsKey(commodityID))
                        {
                            continue;
                        }
                        // Same decimal count rule as the Firm branch: two unless the commodity
                        // record gives another count.
                        int count = 2;
                        Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> commodityInfo = (Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityInfo != null && commodityInfo.ContainsKey(commodityID))
                        {
                            count = BizController.GetMinSpreadPriceCount(commodityInfo[commodityID]);
                        }

                        dgvHQ.Rows[i].Cells["SellPrice"].Value = dictHQInfo[commodityID].SellPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["BuyPrice"].Value = dictHQInfo[commodityID].BuyPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["HighPrice"].Value = dictHQInfo[commodityID].HighPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["LowPrice"].Value = dictHQInfo[commodityID].LowPrice.ToString(string.Format("F{0}", count));
                        dgvHQ.Rows[i].Cells["PriceTime"].Value = dictHQInfo[commodityID].Time.ToString();

                        if (dgvHQ.Rows[i].Cells["TraderType"].Value.ToString() == ReaderResourceObject.GetResourceString("TraderType1"))
                        {
                            if (dgvHQ.Rows[i].Cells["HQBuySell"].Value.ToString() == ReaderResourceObject.GetResourceString("HQBuySell1"))
                            {
                                dgvHQ.Rows[i].Cells["SurplusNum"].Value = dictHQInfo[commodityID].BuyGuaPaiQty.ToString();
                            }
                            else
                            {
                                dgvHQ.Rows[i].Cells["SurplusNum"].Value = dictHQInfo[commodityID].SellGuaPaiQty.ToString();
                            }
                            // A fresh style object is built for each row, so the colour chosen for
                            // one row's listed price is never shared with another row.
                            DataGridViewCellStyle styleGuaPaiPrice = new DataGridViewCellStyle();

                            if (dgvHQ.Rows[i].Cells["HQBuySell"].Value.ToString() == ReaderResourceObject.GetResourceString("HQBuySell1"))
                            {
                                if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) < dictHQInfo[commodityID].BuyPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.UpColor;
                                }
                                else if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) > dictHQInfo[commodityID].BuyPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.DownColor;
                                }
                                else
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.EqualsColor;
                                }
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Style = styleGuaPaiPrice;
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value = dictHQInfo[commodityID].BuyPrice.ToString();
                            }
                            else
                            {
                                if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) < dictHQInfo[commodityID].SellPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.UpColor;
                                }
                                else if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) > dictHQInfo[commodityID].SellPrice)
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.DownColor;
                                }
                                else
                                {
                                    styleGuaPaiPrice.ForeColor = SysColors.EqualsColor;
                                }
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Style = styleGuaPaiPrice;
                                dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value = dictHQInfo[commodityID].SellPrice.ToString();
                            }
                        }
                    }

                    // After the identity-specific updates, any row whose commodity has an entry in
                    // m_MyTradeCtrl takes that control's price colour and state image.
                    string commoditityID = (string)dgvHQ.Rows[i].Cells["CommodityID"].Value;
                    if (m_MyTradeCtrl.ContainsKey(commoditityID))
                    {
                        MyControl.TraderControlLib myTrade = m_MyTradeCtrl[commoditityID];
                        // The same colour is applied to the normal and selected foreground, so
                        // selecting a row does not hide the price colour; this style replaces
                        // whatever style those two cells had before.
                        DataGridViewCellStyle hqPriceStyle = new DataGridViewCellStyle();
                        hqPriceStyle.ForeColor = myTrade.priceColor;
                        hqPriceStyle.SelectionForeColor = myTrade.priceColor;
                        dgvHQ.Rows[i].Cells["SellPrice"].Style = hqPriceStyle;
                        dgvHQ.Rows[i].Cells["BuyPrice"].Style = hqPriceStyle;
                        // The ColImage cell must exist in dgvHQ, because indexing a missing column
                        // name throws and ends the refresh in the catch.
                        dgvHQ.Rows[i].Cells["ColImage"].Value = SYSCommon.Library.ControlLayout.ResizeImage(myTrade.imgState);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("更新行情datagridview数据出错，错误原因：" + ex.Message);
            }
        }
        #endregion


        #region 交易成交单添加显示列相关操作
        /// <summary>
        /// 成交单列名配置初始化
        /// </summary>
        private void InitTradeColumnInfoF4()
        {
            // The INI path is built from the application base directory plus a fixed relative
            // folder, so the file must ship beside the executable.
            tradeIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactTradeItem.ini"));
            // Every key/value pair of the ReactTradeF4 section becomes column metadata. The
            // resulting dictTradeColumnInfo is then used both to create the grid columns and,
            // later, to build the column menu.
            Dictionary<string, string> getTradeC = tradeIniFile.GetAllKeyValue("ReactTradeF4");
            dictTradeColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(getTradeC);
            // The columns are created from the same dictionary the menu uses, so menu entries and
            // grid columns share their keys.
            DataGridViewHandle.InitDataGridViewColumn(dgvTradeF4, dictTradeColumnInfo);
        }

        /// <summary>
        /// 初始化列表右键菜单
        /// </summary>
        private void InitTradeContextMenuStripF4()
        {
            // Items are appended without clearing contextMenuStripTradeF4, so each call adds
            // another full set of entries. If dictTradeColumnInfo has not been loaded yet, the
            // loop throws after the ShowItems entry was added, and the error is only logged.
            try
            {
                ToolStripMenuItem toolStripTradeItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripTradeF4.Items.Add(toolStripTradeItems);

                foreach (KeyValuePair<string, ColItemInfoVO> temp in dictTradeColumnInfo)
                {
                    ColItemInfoVO colItemInfo = dictTradeColumnInfo[temp.Key];
                    // A DisplayType of 2 keeps a column out of the menu, so the user cannot toggle
                    // it. DisplayType 0 starts checked and any other value starts unchecked.
                    if (colItemInfo.DisplayType != 2)
                    {
                        // The menu item's Name is set to the column key, and the item itself is
                        // the sender that TradeStripMenuItems_Click passes on when it is clicked.
                        ToolStripMenuItem item = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(temp.Key), null, null, temp.Key);
                        toolStripTradeItems.DropDownItems.Add(item);
                        if (colItemInfo.DisplayType == 0)
                        {
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                        item.Click += new EventHandler(TradeStripMenuItems_Click);
                    }
                }

                // A save entry follows the column list and is handled by SaveTradePlot_Click.
                ToolStripMenuItem toolStripTradeSavePlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripTradeF4.Items.Add(toolStripTradeSavePlot);
                toolStripTradeSavePlot.Click += new EventHandler(SaveTradePlot_Click);

                ToolStripMenuItem toolStripTradeExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripTradeF4.Items.Add(toolStripTradeExport);

                // The XLS export item is named "XLS" and sits under the DataExport entry; its
                // clicks go to TradeExport_Click.
                ToolStripMenuItem toolStripTradeExportXLS = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                toolStripTradeExport.DropDownItems.Add(toolStripTradeExportXLS);
                toolStripTradeExportXLS.Click += new EventHandler(TradeExport_Click);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("初始化F4成交快捷菜单出错，错误原因：" + ex.Message);
            }
        }
        #endregion


        #region 交易成交单预期查询相关操作

        /// <summary>
        /// 产品、交易方向、开平仓方向初始化
        /// </summary>
        private void InitTradeCboData()
        {
            //产品
            cboCommodityNameF4.Items.Clear();
            //交易方向
            cboBuySellF4.Items.Clear();
            //开平仓方向
            cboOpenCloseF4.Items.Clear();

            // SHOWALL is added first so index 0 of every box means "no filter"; the selections set
            // at the end rely on this order.
            cboCommodityNameF4.Items.Add(ReaderResourceObject.SHOWALL);
            Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> CommodityCollection = (Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (CommodityCollection != null)
            {
                foreach (KeyValuePair<string, ReactResultCollectionVO.CommodityCollectionVO> temp in CommodityCollection)
                {
                    // Names are de-duplicated by text, so two commodities with the same name share
                    // one entry.
                    if (!cboCommodityNameF4.Items.Contains(temp.Value.CommodityName))
                    {
                        cboCommodityNameF4.Items.Add(temp.Value.CommodityName);
                    }
                }
            }
            // Both fixed lists keep SHOWALL at index 0, followed by the two resource texts for the
            // two directions.
            string[] showBuySell = new string[] { 
                        ReaderResourceObject.SHOWALL,
                        ReaderResourceObject.GetResourceString("BUYSELL1"),
                        ReaderResourceObject.GetResourceString("BUYSELL2")};

            string[] showOpenClose = new string[] { 
                        ReaderResourceObject.SHOWALL,
                        ReaderResourceObject.GetResourceString("Open"),
                        ReaderResourceObject.GetResourceString("Close")};


            cboBuySellF4.Items.AddRange(showBuySell);
            cboOpenCloseF4.Items.AddRange(showOpenClose);

            // Clear leaves each box with no selection, so setting index 0 is always a change and
            // raises SelectedIndexChanged on each of the three boxes in turn.
            cboCommodityNameF4.SelectedIndex = 0;
            cboBuySellF4.SelectedIndex = 0;
            cboOpenCloseF4.SelectedIndex = 0;
        }

        /// <summary>
        /// 预期查询下拉列表选不同值对应的DataGridView内容
        /// </summary>
        private void cboF4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before any trade data has been loaded into tradeDataSet, a change in selection does
            // nothing.
            if (tradeDataSet != null)
            {
                string tradeSql = GetTradeSql();
                // The TradeTable is passed with the string from GetTradeSql and with "TradeTime"
                // and "Desc" to DataTableSort, and the returned table is what the grid shows.
                DataTable dt = DataTableSort(tradeDataSet.Tables["TradeTable"], tradeSql, "TradeTime", "Desc");
                // DataViewAddTradeSumF4 receives the same DefaultView instance that is bound next,
                // so it works on the view the grid will display.
                DataViewAddTradeSumF4(dt.DefaultView);
                dgvTradeF4.DataSource = dt.DefaultView;
            }
        }
        #endregion




        #region events
        /// <summary>
        /// 成交列表右键菜单中显示列项的响应函数，切换对应列的显示状态
        /// </summary>
        private void TradeStripMenuItems_Click(object sender, EventArgs e)
        {
            // The clicked item is passed as sender together with the column metadata and the grid,
            // so ShowDataGridViewItems can match it to its column through the Name given in
            // InitTradeContextMenuStripF4.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictTradeColumnInfo, dgvTradeF4);
        }

        #endregion
    }
}
