/*
 * Builds the order-list grid data and the commodity quote cards of the trading form, and handles
 * the mouse and menu events of the quote grid and order grid. GetOrderDataSet turns order records
 * into a DataTable whose columns come from a configured column dictionary, and
 * DataViewAddOrderSumF3 appends a total row to a view of that table, which the header-click sorter
 * keeps at the bottom through the AutoID column. InitReactCard creates one TraderControlLib per
 * handled commodity into m_MyTradeCtrl, which the layout methods, HQAgreementStyle and
 * UpDataTradeCtrl then reuse, so InitReactCard must run before the others have any cards to place
 * or refresh. The quote-grid mouse handlers store hqRowIndex and hqColumnIndex, and the three menu
 * handlers read those fields to build an OrderShowInfo and pass it to HQCtrlEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UtilFile.INI;
using SYSCommon.Library;
using System.Data;
using UtilCommon;
using SYSCommon;
using System.Drawing;
using OwnDrawControl.Zenvovel.Control;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using ReactService;
using ReactService.Enum;
using ReactTradeView.MyControl;
using ReactTradeView.Library;
using ReactProtocol.Zenvovel.VO;
using ReactTradeView.VO;

using ReactResultCollectionVO = ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
namespace ReactTradeView
{
    /// <summary>
    /// 该窗体用来显示反应式交易界面
    /// </summary>
    public partial class MainForm : Form
    {

        #region SetStyleByDgvs

        /// <summary>
        /// 修改委托列表展示
        /// </summary>
        /// <param name="OrderInfoList">委托数据</param>
        /// <param name="dictOrderColumnInfo">列属性</param>
        /// <returns></returns> 
        private DataSet GetOrderDataSet(List<ReactResultCollectionVO.OrderInfoCollectionVO> OrderInfoList, Dictionary<string, VO.ColItemInfoVO> dictOrderColumnInfo)
        {
            // The DataSet is created outside the try so it can be returned after the loop, but any
            // exception makes the method return null instead, so callers must check for null.
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable("OrderTable");
            try
            {
                // Only the keys of dictOrderColumnInfo become columns, and every field below is
                // written only when its column exists, so the column configuration alone decides
                // which order fields the table holds.
                foreach (KeyValuePair<string, VO.ColItemInfoVO> kv in dictOrderColumnInfo)
                {
                    // Each column's .NET type comes from the configured DataType; if a model value
                    // cannot be stored in that type, the assignment throws and the whole method
                    // returns null.
                    Type type = DataGridViewHandle.GetColumnType(kv.Value.DataType);
                    DataColumn di = new DataColumn(kv.Key, type);
                    table.Columns.Add(di);
                }
                dataSet.Tables.Add(table);

                DataRow dr;
                // Rows are added in the same order as OrderInfoList, one row per order; an empty
                // list gives a table with columns and no rows.
                for (int i = 0; i < OrderInfoList.Count; i++)
                {
                    ReactResultCollectionVO.OrderInfoCollectionVO model = OrderInfoList[i];
                    dr = table.NewRow();

                    if (table.Columns.Contains("OrderNo"))
                    {
                        dr["OrderNo"] = model.OrderNO;
                    }
                    if (table.Columns.Contains("CommodityName"))
                    {
                        // The commodity collection is fetched again for every row; an unknown
                        // CommodityID or a null collection shows "--" as the name rather than
                        // failing.
                        Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> dictCommodity = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (dictCommodity != null && dictCommodity.ContainsKey(model.CommodityID))
                        {
                            dr["CommodityName"] = dictCommodity[model.CommodityID].CommodityName.ToString();
                        }
                        else
                        {
                            dr["CommodityName"] = "--";
                        }
                    }
                    if (table.Columns.Contains("OrderPrice"))
                    {
                        dr["OrderPrice"] = model.OrderPrice;
                    }
                    if (table.Columns.Contains("StopLossPrice"))
                    {
                        dr["StopLossPrice"] = model.StopLossPrice;
                    }

                    if (table.Columns.Contains("StopLossShow"))
                    {
                        // A stop-loss of zero or less is shown as "--"; otherwise it is formatted
                        // with two decimals, so 12.345 becomes "12.35" while the raw StopLossPrice
                        // column keeps the number.
                        dr["StopLossShow"] = model.StopLossPrice <= 0 ? "--" : model.StopLossPrice.ToString("f2");
                    }

                    if (table.Columns.Contains("StopProfitPrice"))
                    {
                        dr["StopProfitPrice"] = model.StopProfitPrice;
                    }

                    if (table.Columns.Contains("StopProfitShow"))
                    {
                        dr["StopProfitShow"] = model.StopProfitPrice <= 0 ? "--" : model.StopProfitPrice.ToString("f2");
                    }
                    if (table.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = model.CommodityID;
                    }
                    if (table.Columns.Contains("BuySellText"))
                    {
                        // The display text is looked up in the resources under the key "BUYSELL"
                        // followed by the numeric value, so BuySell 1 reads the resource
                        // "BUYSELL1"; the raw value is kept separately in BuySellVal.
                        dr["BuySellText"] = ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", model.BuySell));
                    }
                    if (table.Columns.Contains("OrderQuantity"))
                    {
                        dr["OrderQuantity"] = model.OrderQuantity;
                    }
                    if (table.Columns.Contains("TradeQuantity"))
                    {
                        dr["TradeQuantity"] = model.TradeQuantity;
                    }
                    if (table.Columns.Contains("OrderState"))
                    {
                        // OrderState, OrderType and CommissionType follow the same pattern: a
                        // localized text column built from a prefixed resource key, plus a
                        // "...Val" column with the raw value as a string for logic that must not
                        // depend on the language.
                        dr["OrderState"] = ReaderResourceObject.GetResourceString(string.Format("OrderState{0}", model.OrderState));
                    }

                    if (table.Columns.Contains("OrderStateVal"))
                    {
                        dr["OrderStateVal"] = model.OrderState.ToString();
                    }

                    if (table.Columns.Contains("OpenClose"))
                    {
                        dr["OpenClose"] = ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", model.OrderType));
                    }

                    if (table.Columns.Contains("OrderTypeVal"))
                    {
                        dr["OrderTypeVal"] = model.OrderType.ToString();
                    }

                    if (table.Columns.Contains("AppointHoldNO"))
                    {
                        // A HoldNO of zero or less leaves the appointed hold number blank instead
                        // of showing 0.
                        dr["AppointHoldNO"] = (model.HoldNO <= 0) ? string.Empty : model.HoldNO.ToString();
                    }
                    if (table.Columns.Contains("OrderTime"))
                    {
                        dr["OrderTime"] = model.OrderTime;
                    }
                    if (table.Columns.Contains("BuySellVal"))
                    {
                        dr["BuySellVal"] = model.BuySell.ToString();
                    }

                    if (table.Columns.Contains("CommissionType"))
                    {
                        dr["CommissionType"] = ReaderResourceObject.GetResourceString(string.Format("CommissionType{0}", model.CommissionType));
                    }
                    if (table.Columns.Contains("CommissionTypeVal"))
                    {
                        dr["CommissionTypeVal"] = model.CommissionType.ToString();
                    }
                    if (table.Columns.Contains("FrozenMargin"))
                    {
                        dr["FrozenMargin"] = model.FrozenMargin;
                    }
                    if (table.Columns.Contains("FrozenFee"))
                    {
                        dr["FrozenFee"] = model.FrozenFee;
                    }
                    if (table.Columns.Contains("OrderValidDays"))
                    {
                        dr["OrderValidDays"] = model.OrderValidDays;
                    }
                    table.Rows.Add(dr);
                }
                return dataSet;
            }
            catch (Exception ex)
            {
                // Errors are only logged with their message; the caller receives null and no
                // partial table.
                ReactMemoryData.GetInstance().ReactLogger.Error("获取F3委托dataset出错，错误原因：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 统计委托汇总（格式化DataView默认排序对象DataView）
        /// </summary>
        /// <param name="dataView"></param>
        /// <returns></returns>
        private DataView DataViewAddOrderSumF3(DataView dataView)
        {
            // Any earlier total row is removed first so the sums never include a previous total;
            // the fast path checks only the last row, which is where this method places it.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                int i;
                // Fallback scan for a total row anywhere in the view, for example after a sort
                // moved it away from the end.
                for (i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            // A total row is added only when more than one order row remains, so a single order or
            // an empty view gets no total.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                long totalOrderQuantity = 0;
                double frozenMarginTotle = 0;
                double frozenFeeTotle = 0;

                // AutoID is added to the underlying table the first time; order rows leave it
                // empty and only the total row gets a value, which the header-click sort uses to
                // keep the total last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                string dataGridViewTotalItemFromat;
                for (int i = 0; i < dataView.Count; i++)
                {
                    // The casts require OrderQuantity to be stored as Int64 and FrozenMargin and
                    // FrozenFee as Double; any other column type or an empty cell throws here, and
                    // this method does not catch it.
                    totalOrderQuantity = totalOrderQuantity + (long)dataView[i].Row["OrderQuantity"];
                    frozenMarginTotle = frozenMarginTotle + (double)dataView[i].Row["FrozenMargin"];
                    frozenFeeTotle = frozenFeeTotle + (double)dataView[i].Row["FrozenFee"];
                }
                dataGridViewTotalItemFromat = ReaderResourceObject.TOTALNUM;
                // AddNew puts the new row into the view, so Count now includes it and Count - 1 is
                // the number of order rows: with 3 orders Count becomes 4 and the label is
                // formatted with 3.
                DataRowView drv = dataView.AddNew();
                drv["CommodityName"] = ReaderResourceObject.TOTAL;
                // The total label goes into the buy/sell text column, with the order count
                // inserted into the TOTALNUM format string.
                drv["BuySellText"] = string.Format(dataGridViewTotalItemFromat, dataView.Count - 1);
                drv["OrderQuantity"] = totalOrderQuantity;
                drv["FrozenMargin"] = frozenMarginTotle;
                drv["FrozenFee"] = frozenFeeTotle;
                // 100000 is the AutoID that marks the total row; empty AutoID values of ordinary
                // rows sort before it in ascending order.
                drv["AutoID"] = 100000;
                // Marking AutoID as hidden keeps it out of the data shown as a column while it
                // stays usable for sorting.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
            return dataView;
        }
        #endregion

        #region 委托
        /// <summary>
        /// 委托列头隐藏鼠标单击事件（用于列排序功能等） 递增 ASC Desc 递减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderF3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Nothing to sort until a DataView has been bound, and a click on the row-header area
            // gives a negative column index, which is ignored.
            if (dgvOrderF3.DataSource == null)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // The cast assumes the grid is bound to a DataView, as produced by the order-list
            // code; another source type would throw before the try.
            DataView myDataView = (DataView)dgvOrderF3.DataSource;
            try
            {
                // Sorting first by AutoID ascending keeps the total row (AutoID 100000) after all
                // order rows, then the clicked column is sorted in the direction held in initSort.
                myDataView.Sort = " AutoID ASC, " + dgvOrderF3.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                // If the table has no AutoID column the first sort expression throws, so the view
                // is sorted by the clicked column alone.
                myDataView.Sort = " " + dgvOrderF3.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            finally 
            {
                // The direction flips in finally, so every click reverses the order whichever sort
                // expression succeeded: ASC, then Desc, then ASC again.
                if (initSort == " ASC ")
                {
                     initSort = " Desc ";
                }
                else
                {
                    initSort = " ASC ";
                }
            }
        }

        #endregion

        #region 报价牌

        /// <summary>
        /// 反应式报价牌
        /// </summary>
        public void InitReactCard()
        {
            // Without any commodities the method returns before clearing, so existing cards and
            // m_MyTradeCtrl are kept.
            Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> myCommodityCollection = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (myCommodityCollection == null || myCommodityCollection.Count == 0)
            {
                return;
            }
            // The panel and the card dictionary are cleared together so m_MyTradeCtrl holds
            // exactly the cards that are on the panel.
            pnlReactCard.Controls.Clear();
            m_MyTradeCtrl.Clear();
            try
            {
                foreach (KeyValuePair<string, ReactResultCollectionVO.CommodityCollectionVO> kv in myCommodityCollection)
                {
                    // Only commodities accepted by HandleMyCommodity get a card; the dictionary
                    // key passed there is not necessarily the CommodityID used as the card key.
                    if (BizController.HandleMyCommodity(kv.Key))
                    {
                        TraderControlLib traderControlLib = new TraderControlLib(this);
                        traderControlLib.Parent = pnlReactCard;
                        traderControlLib.TradeRefreashed += TradeCtrlEvent;
                        // Cards are keyed by CommodityID; a duplicate ID makes Add throw, which is
                        // caught below and stops creating the remaining cards.
                        m_MyTradeCtrl.Add(kv.Value.CommodityID, traderControlLib);
                        // The card is initialized before its name and CommodityID are set, then
                        // invalidated so it repaints with the new values.
                        m_MyTradeCtrl[kv.Value.CommodityID].InitTradeCtrl();
                        m_MyTradeCtrl[kv.Value.CommodityID].SetProductsName(kv.Value.CommodityName);
                        m_MyTradeCtrl[kv.Value.CommodityID].CommodityID = kv.Value.CommodityID;
                        m_MyTradeCtrl[kv.Value.CommodityID].Invalidate();
                    }
                }
                // Scroll bar styles are applied before the layout so the positions are computed on
                // the styled panel.
                DataGridViewHandle.SetScrollVStyle(pnlReactCard);
                DataGridViewHandle.SetScrollHStyle(pnlReactCard);
                MoveTradeCtrlPositions(pnlReactCard);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("初始化行情报价牌出错，错误原因：" + ex.Message);
            }
        }

        /// <summary> 移动报价牌位置 垂直方向 </summary> /// <param name="panel"></param>
        private void MoveTradeCtrlPositions(Panel panel)
        {
            // The gaps are unscaled values passed through the ControlLayout resize helpers at each
            // use.
            int intXJ = 10;     //横向单元格间距
            int intYJ = 20;     //纵向事实单元格间距

            int intStartX = SYSCommon.Library.ControlLayout.ResizeX(20);      //Panel 横向起始位置
            int intStartY = 0;  //Panel 纵向起始位置
            // Positions are offset by the current vertical scroll value because a scrolled panel
            // places child locations relative to the visible area.
            int intScroller = panel.VerticalScroll.Value;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                // Wraps to a new row when the next card would reach the right edge minus one gap
                // and a further ResizelHeight(20); the first card is never wrapped. Example with
                // resize factor 1, card width 170 and panel width 600: the limit is 570, cards go
                // to x 20, 200 and 380, and the fourth would end at 730, so it starts a new row at
                // x 20, one card height plus 20 lower.
                if (i > 0 && (intStartX + TraderControlLib.m_iWidth) >= (panel.Width - SYSCommon.Library.ControlLayout.ResizeWidth(intXJ) - SYSCommon.Library.ControlLayout.ResizelHeight(20)))
                {
                    intStartX = SYSCommon.Library.ControlLayout.ResizeX(20);
                    intStartY += TraderControlLib.m_iHeight + SYSCommon.Library.ControlLayout.ResizelHeight(intYJ);
                }
                // Every control in the panel is positioned, not only cards, and in the panel's
                // control order.
                panel.Controls[i].Location = new Point(intStartX, (intStartY - intScroller));
                intStartX += TraderControlLib.m_iWidth + SYSCommon.Library.ControlLayout.ResizeWidth(intXJ);
            }
        }

        /// <summary>
        /// 移动挂牌位置 水平方向
        /// </summary>
        /// <param name="panel"></param>
        private void MoveHTradeCtrlPositions(Panel panel)
        {
            int intXJ = 10;     //横向单元格间距
            int intYJ = 20;     //纵向事实单元格间距

            int intStartX = SYSCommon.Library.ControlLayout.ResizeX(20);      //Panel 横向起始位置
            int intStartY = 0;  //Panel 纵向起始位置
            // Same row layout as MoveTradeCtrlPositions, but the right-edge limit leaves out the
            // extra 20 and the first control is placed without any check.
            int intScroller = panel.VerticalScroll.Value;
            bool bFresh = true;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                // bFresh is true only for the first control, so it always lands at the start
                // position even if the panel is narrower than one card.
                if (bFresh)
                {
                    panel.Controls[i].Location = new Point(intStartX, (intStartY - intScroller));
                    intStartX += TraderControlLib.m_iWidth + SYSCommon.Library.ControlLayout.ResizeWidth(intXJ);
                    bFresh = false;
                }
                else
                {
                    // Later controls wrap when their right edge would reach the panel width minus
                    // one gap.
                    if ((intStartX + TraderControlLib.m_iWidth) >= (panel.Width - SYSCommon.Library.ControlLayout.ResizeWidth(intXJ)))
                    {
                        intStartX = SYSCommon.Library.ControlLayout.ResizeX(20);
                        intStartY += TraderControlLib.m_iHeight + SYSCommon.Library.ControlLayout.ResizelHeight(intYJ);
                    }
                    panel.Controls[i].Location = new Point(intStartX, (intStartY - intScroller));
                    intStartX += TraderControlLib.m_iWidth + SYSCommon.Library.ControlLayout.ResizeWidth(intXJ);
                }
            }
        }

        /// <summary>
        /// 移动报价牌位置(水平方向，后来修改为垂直方向)
        /// </summary>
        /// <param name="panel"></param>
        private void MoveTradeCtrlPosition(Panel panel)
        {
            // intItem counts cards in the current row, intItemHang is the row index, and
            // intAutoItem counts all cards placed so far; m_iTradeCtrl serves as both the gap and
            // the top margin.
            int intItem = 0;       				//横向单元个数
            int intItemHang = 0;
            int intAutoItem = 0;   				//拉伸个数
            int intMove = SYSCommon.Library.ControlLayout.ResizeX(10);				//平移

            foreach (Control obj in panel.Controls)		//单元个数
            {
                // Buttons are skipped, so they keep their own position and do not take a slot.
                if (obj is Button)
                {
                    continue;
                }
                // The candidate slot is column intItem of row intItemHang: with gap 10, shift 10
                // and card width 170, the second card (intItem 1) gets x = 2*10 + 10 + 170 = 200.
                System.Drawing.Rectangle r = new Rectangle((intItem + 1) * m_iTradeCtrl + intMove + intItem * TraderControlLib.m_iWidth, (intItemHang + 1) * m_iTradeCtrl + intItemHang * TraderControlLib.m_iHeight, TraderControlLib.m_iWidth, TraderControlLib.m_iHeight);
                // The card is placed only if the panel still has one gap of room to the right of
                // it.
                if (panel.Bounds.Width >= (r.Right + m_iTradeCtrl))
                {
                    intItem++;
                    obj.SetBounds(r.X, r.Y, TraderControlLib.m_iWidth, TraderControlLib.m_iHeight);
                }
                else
                {
                    // A new row starts only if a card was placed before and the current row is not
                    // empty, so a panel too narrow for any card stacks nothing and puts each card
                    // at the start of the same row.
                    if (intAutoItem != 0 && intItem != 0)
                    {
                        intItemHang++;
                    }
                    intItem = 0;
                    // The overflowing card is placed as the first card of the new row, and intItem
                    // is then 1 so the next card follows it.
                    obj.SetBounds((intItem + 1) * m_iTradeCtrl + intMove + intItem * TraderControlLib.m_iWidth, (intItemHang + 1) * m_iTradeCtrl + intItemHang * TraderControlLib.m_iHeight, r.Width, r.Height);
                    intItem++;
                }
                intAutoItem++;
            }
        }

        /// <summary>
        /// Style 0 shows the cards horizontally and style 1 vertically; any other value changes
        /// nothing.
        /// </summary>
        public void HQAgreementStyle(int style)
        {
            try
            {
                //报价牌展示风格
                switch (style)
                {
                    case 0:
                        HorizonShow();
                        break;
                    case 1:
                        VerticalShow();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("报价牌显示类型修改出错，错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// 水平报价牌
        /// </summary>
        private void HorizonShow()
        {
            try
            {
                // The horizontal view collapses the second pane of splitContainerAll and opens the
                // quote pane of splitHQ, the reverse of VerticalShow.
                this.splitContainerAll.Panel2Collapsed = true;
                this.splitHQ.Panel2Collapsed = false;
                foreach (KeyValuePair<string, TraderControlLib> data in m_MyTradeCtrl)
                {
                    // Setting Parent moves each existing card into pnlReactCard; no cards are
                    // created here, so InitReactCard must have filled m_MyTradeCtrl.
                    data.Value.Parent = pnlReactCard;
                }
                MoveTradeCtrlPositions(pnlReactCard);
            }
            catch (Exception ee)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("水平报价牌展示出错，错误原因为:" + ee.Message);
            }
        }

        /// <summary>
        /// 垂直报价牌
        /// </summary>
        private void VerticalShow()
        {
            // panAll is emptied before the cards are moved into it; any other controls in panAll
            // are removed as well.
            this.panAll.Controls.Clear();
            DataGridViewHandle.SetScrollVStyle(panAll);
            this.splitContainerAll.Panel2Collapsed = false;
            this.splitHQ.Panel2Collapsed = true;
            int width = 0;
            try
            {
                foreach (KeyValuePair<string, TraderControlLib> data in m_MyTradeCtrl)
                {
                    data.Value.Parent = panAll;
                    // The width kept is that of the last card in the loop; with no cards it stays
                    // 0 and 170 is used instead.
                    width = data.Value.Width;
                }
                if (width == 0)
                {
                    width = 170;
                }
                // The splitter is placed so the right pane is one card width plus 60 wide: a form
                // 1200 wide with 170-wide cards gives a splitter distance of 970.
                splitContainerAll.SplitterDistance = this.Width - width - 60;
                // The narrow right pane is laid out with MoveHTradeCtrlPositions, whose first card
                // is always placed, so a single column of cards results when only one fits.
                MoveHTradeCtrlPositions(this.panAll);
            }
            catch (Exception ee)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("报价牌垂直展示出错，错误原因为:" + ee.Message);
            }
        }

        /// <summary> 更新报价牌 </summary>
        /// <param name="o">数据源</param>
        public void UpDataTradeCtrl(object o)
        {
            try
            {
                Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> myReactCommodityCollection = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                // With no commodities nothing is refreshed and the cards keep their last values.
                if (myReactCommodityCollection == null || myReactCommodityCollection.Count == 0)
                {
                    return;
                }

                #region Master报价牌刷新
                foreach (KeyValuePair<string, ReactResultCollectionVO.CommodityCollectionVO> kv in myReactCommodityCollection)
                {
                    if (BizController.HandleMyCommodity(kv.Key))
                    {
                        // The key comes from the collection being iterated, so this branch is
                        // reached only when the collection does not hold it; it resets the card's
                        // four prices to "--".
                        if (myReactCommodityCollection == null || !myReactCommodityCollection.ContainsKey(kv.Key))
                        {
                            if (m_MyTradeCtrl == null || !m_MyTradeCtrl.ContainsKey(kv.Value.CommodityID))
                            {
                                // A missing card ends the whole refresh, so commodities later in
                                // the collection are not updated in this call.
                                return;
                            }
                            else
                            {
                                m_MyTradeCtrl[kv.Value.CommodityID].SetCurrentPriceSell("--");
                                m_MyTradeCtrl[kv.Value.CommodityID].SetCurrentPriceBuy("--");
                                m_MyTradeCtrl[kv.Value.CommodityID].SetHightPrice("--");
                                m_MyTradeCtrl[kv.Value.CommodityID].SetLowPrice("--");
                                m_MyTradeCtrl[kv.Value.CommodityID].Invalidate();
                            }
                        }
                        else
                        {
                            // Prices use two decimals unless GetMinSpreadPriceCount gives another
                            // count: with 3, the format is "f3" and 1234.5 is shown as "1234.500".
                            int iPriceCount = 2; //初始显示两位小数
                            if (myReactCommodityCollection != null && myReactCommodityCollection.ContainsKey(kv.Key))
                            {
                                iPriceCount = BizController.GetMinSpreadPriceCount(myReactCommodityCollection[kv.Key]);
                            }

                            // The user's identity type decides the source of market data: Master
                            // reads the commodity market data, Member reads the member market
                            // data; any other identity leaves the cards unchanged.
                            EIdentity eIdentity = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (eIdentity == EIdentity.Master)
                            {
                                Dictionary<string, ReactResultCollectionVO.CommDataCollectionVO> myReactMarketData = ReactService.Handle.CommDataCollectionHandle.GetCommDataCollection();
                                //报价牌刷新
                                if (myReactMarketData != null && myReactMarketData.ContainsKey(kv.Value.CommodityID))
                                {
                                    if (m_MyTradeCtrl == null || !m_MyTradeCtrl.ContainsKey(kv.Value.CommodityID))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        // Sell, buy, high and low prices are all formatted with
                                        // the same decimal count and the card is repainted once
                                        // afterwards.
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetCurrentPriceSell(myReactMarketData[kv.Value.CommodityID].SellPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetCurrentPriceBuy(myReactMarketData[kv.Value.CommodityID].BuyPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetHightPrice(myReactMarketData[kv.Value.CommodityID].HighPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetLowPrice(myReactMarketData[kv.Value.CommodityID].LowPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].Invalidate();
                                    }
                                }
                            }
                            else if (eIdentity == EIdentity.Member)
                            {
                                Dictionary<string, ReactResultCollectionVO.CommDataMemberCollectionVO> myReactMemberMarketData = ReactService.Handle.MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                //报价牌刷新
                                if (myReactMemberMarketData != null && myReactMemberMarketData.ContainsKey(kv.Value.CommodityID))
                                {
                                    if (m_MyTradeCtrl == null || !m_MyTradeCtrl.ContainsKey(kv.Value.CommodityID))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetCurrentPriceSell(myReactMemberMarketData[kv.Value.CommodityID].SellPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetCurrentPriceBuy(myReactMemberMarketData[kv.Value.CommodityID].BuyPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetHightPrice(myReactMemberMarketData[kv.Value.CommodityID].HighPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].SetLowPrice(myReactMemberMarketData[kv.Value.CommodityID].LowPrice.ToString(string.Format("f{0}", iPriceCount)));
                                        m_MyTradeCtrl[kv.Value.CommodityID].Invalidate();
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("更新行情报价牌出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 报价列表

        /// <summary>
        /// 初始化报价列表列属性
        /// </summary>
        public void InitHQColumnInfo()
        {
            // The column layout is read from ReactModule/Config/ReactItems/ReactHQ.ini under the
            // application base directory; the file object and the parsed column dictionary are
            // kept in fields.
            hqIniFile = new IniFile(string.Format(@"{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"ReactModule/Config/ReactItems/", "ReactHQ.ini"));
            Dictionary<string, string> dict = hqIniFile.GetAllKeyValue("HQ");
            // The key/value pairs of the "HQ" section become the column definitions, which then
            // build the columns of dgvHQ.
            dictHQColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dict);
            DataGridViewHandle.InitDataGridViewColumn(this.dgvHQ, dictHQColumnInfo);
        }

        /// <summary> 行情列表表格右键菜单事件（设置右键菜单可用性，插牌功能可用性）</summary> /// <param name="sender"></param> /// <param name="e"></param>
        private void dgvHQ_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click on a data row selects only that row and stores its row and column
            // indices, which the menu handlers read when an item is chosen.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                EIdentity eIdentity = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                dgvHQ.ClearSelection();
                dgvHQ.Rows[e.RowIndex].Selected = true;
                hqRowIndex = e.RowIndex;
                hqColumnIndex = e.ColumnIndex;
                // The menu items depend on whether the row's trader type text equals the localized
                // "TraderType1" and on the user's identity; the comparison is against the
                // displayed text, so it follows the resource language.
                if (dgvHQ.Rows[e.RowIndex].Cells["TraderType"].Value.ToString() == ReaderResourceObject.GetResourceString("TraderType1"))
                {
                    // For TraderType1 rows delist delivery is disabled and market open and close
                    // are enabled; only a Master may also open a limit order.
                    if (eIdentity == EIdentity.Master)
                    {
                        tsmDelistDelivery.Enabled = false;
                        tsmSJOpenWarehouseHQ.Enabled = true;
                        tsmSJCloseWarehouseHQ.Enabled = true;
                        tsmZJOpenWarehouseHQ.Enabled = true;
                    }
                    else if (eIdentity == EIdentity.Member)
                    {
                        tsmDelistDelivery.Enabled = false;
                        tsmSJOpenWarehouseHQ.Enabled = true;
                        tsmSJCloseWarehouseHQ.Enabled = true;
                        tsmZJOpenWarehouseHQ.Enabled = false;
                    }
                }
                else
                {
                    // For other trader types delist delivery is enabled and market open and close
                    // are disabled; a Member, unlike a Master, keeps limit open enabled.
                    if (eIdentity == EIdentity.Master)
                    {
                        //摘牌交收
                        tsmDelistDelivery.Enabled = true;
                        tsmSJOpenWarehouseHQ.Enabled = false;
                        tsmSJCloseWarehouseHQ.Enabled = false;
                        tsmZJOpenWarehouseHQ.Enabled = false;
                    }
                    else if (eIdentity == EIdentity.Member)
                    {
                        //摘牌交收
                        tsmDelistDelivery.Enabled = true;
                        tsmSJOpenWarehouseHQ.Enabled = false;
                        tsmSJCloseWarehouseHQ.Enabled = false;
                        tsmZJOpenWarehouseHQ.Enabled = true;
                    }
                }

                System.Drawing.Point p = ((Control)dgvHQ).PointToClient(Control.MousePosition);
                // The menu appears only when lockset is true; the items are enabled or disabled
                // either way.
                if (lockset == true)
                {
                    contextMenuStripHQ.Show(dgvHQ, p);
                }
            }
            else
            {
                // Any other mouse button acts only on TraderType1 rows and also stores the indices
                // for the handlers called below.
                if (e.RowIndex >= 0 && dgvHQ.Rows[e.RowIndex].Cells["TraderType"].Value.ToString() == ReaderResourceObject.GetResourceString("TraderType1"))
                {
                    hqRowIndex = e.RowIndex;
                    hqColumnIndex = e.ColumnIndex;
                    // Only the last column is a click target; other columns do nothing here.
                    if (e.ColumnIndex == dgvHQ.Columns.Count - 1)//点击最后一列时，打开挂牌窗口，插牌窗口
                    {
                        if (e.RowIndex >= 0)
                        {
                            EIdentity eIdentity = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (eIdentity == EIdentity.Master)
                            {
                                int width = dgvHQ.Columns[dgvHQ.Columns.Count - 1].Width;
                                // For a Master the last cell is split in two: with a width of 120,
                                // x 40 opens a market order, x 80 a limit order, and exactly 60
                                // opens nothing. e.X is measured from the cell's left edge.
                                if (e.X < width / 2)
                                {
                                    tsmSJOpenWarehouseHQ_Click(null, null);
                                    return;
                                }
                                else if (e.X > width / 2)
                                {
                                    tsmZJOpenWarehouseHQ_Click(null, null);
                                    return;
                                }
                            }
                            else if (eIdentity == EIdentity.Member)
                            {
                                // A Member always opens the market-order window from the last
                                // column, wherever the click lands in the cell.
                                tsmSJOpenWarehouseHQ_Click(null, null);
                            }
                        }
                    }
                }
            }

        }

        /// <summary> 行情单元格双击事件 </summary> /// <param name="sender"></param> /// <param name="e"></param>
        private void dgvHQ_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                // Only columns 3 and 4 react to a double click; the column index later decides the
                // direction, 3 meaning buy and 4 sell.
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4) //价格与手数列表双击事件
                {
                    if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                    {
                        // identitystatus gates the action; when it returns false the indices are
                        // not updated and no order window opens.
                        if (!identitystatus())
                        {
                            return;
                        }
                        hqRowIndex = e.RowIndex;
                        hqColumnIndex = e.ColumnIndex;
                        tsmSJOpenWarehouseHQ_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("行情单元格双击事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary> 市价建仓单 </summary> /// <param name="sender"></param> /// <param name="e"></param>
        private void tsmSJOpenWarehouseHQ_Click(object sender, EventArgs e)
        {
            try
            {
                // The row comes from hqRowIndex set by the mouse handlers; an out-of-range index
                // or an empty cell throws and is only logged.
                DataGridViewRow row = dgvHQ.Rows[hqRowIndex];

                OrderShowInfo orderInfo = new OrderShowInfo();
                orderInfo.commodityID = row.Cells["CommodityID"].Value.ToString();
                orderInfo.commodityName = row.Cells["CommodityName"].Value.ToString();
                orderInfo.tradeType = row.Cells["TraderType"].Value.ToString();
                orderInfo.otherID = row.Cells["GuaPaiID"].Value.ToString();
                orderInfo.buySell = row.Cells["HQBuySell"].Value.ToString();
                bool isBuy = true;
                // Column 3 gives buy and column 4 sell; any other stored column, such as the last
                // column from a single click, keeps the default of buy.
                if (hqColumnIndex == 3)
                {
                    isBuy = true;
                }
                else if (hqColumnIndex == 4)
                {
                    isBuy = false;
                }
                //commodityId合约代码
                string commodityId = row.Cells["CommodityID"].Value.ToString();

                Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> myReactCommodityCollection = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (myReactCommodityCollection != null && myReactCommodityCollection.ContainsKey(commodityId))
                {
                    // The partial-trade flag for market orders is copied only when the commodity
                    // is known; otherwise that OrderShowInfo field is left as set by its
                    // constructor.
                    orderInfo.IsPartTradeS = myReactCommodityCollection[commodityId].IsPartTradeS.ToString();
                }
                // HQCtrlEvent receives the market-open menu type, the commodity, the direction and
                // the row details to act on.
                HQCtrlEvent(ReactEnum.ETradeMenu.OpenPrice_S, commodityId, isBuy, orderInfo);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("行情市价建仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary> 市价平仓单 </summary> /// <param name="sender"></param> /// <param name="e"></param>
        private void tsmSJCloseWarehouseHQ_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = dgvHQ.Rows[hqRowIndex];
                OrderShowInfo orderInfo = new OrderShowInfo();
                orderInfo.commodityID = row.Cells["CommodityID"].Value.ToString();
                orderInfo.commodityName = row.Cells["CommodityName"].Value.ToString();
                orderInfo.tradeType = row.Cells["TraderType"].Value.ToString();
                orderInfo.otherID = row.Cells["GuaPaiID"].Value.ToString();

                // A close reverses the row's side: a row showing the "HQBuySell2" text is closed
                // with the "HQBuySell1" text, and every other value becomes "HQBuySell2".
                if (row.Cells["HQBuySell"].Value.ToString() == ReaderResourceObject.GetResourceString("HQBuySell2"))
                {
                    orderInfo.buySell = ReaderResourceObject.GetResourceString("HQBuySell1");
                }
                else
                {
                    orderInfo.buySell = ReaderResourceObject.GetResourceString("HQBuySell2");
                }

                // The direction flag is always true for a close; the closing side travels in
                // orderInfo.buySell instead.
                bool isBuy = true;

                //commodityId合约代码
                string commodityId = row.Cells["CommodityID"].Value.ToString();
                HQCtrlEvent(ReactEnum.ETradeMenu.ClosePrice_S, commodityId, isBuy, orderInfo);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("行情市价平仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary> 指价建仓单 </summary> /// <param name="sender"></param> /// <param name="e"></param>
        private void tsmZJOpenWarehouseHQ_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = dgvHQ.Rows[hqRowIndex];

                OrderShowInfo orderInfo = new OrderShowInfo();
                orderInfo.commodityID = row.Cells["CommodityID"].Value.ToString();
                orderInfo.commodityName = row.Cells["CommodityName"].Value.ToString();
                orderInfo.tradeType = row.Cells["TraderType"].Value.ToString();
                orderInfo.otherID = row.Cells["GuaPaiID"].Value.ToString();
                orderInfo.buySell = row.Cells["HQBuySell"].Value.ToString();
                bool isBuy = true;
                // Same direction rule as the market open: column 3 buy, column 4 sell, any other
                // column buy.
                if (hqColumnIndex == 3)
                {
                    isBuy = true;
                }
                else if (hqColumnIndex == 4)
                {
                    isBuy = false;
                }

                //commodityID合约代码
                string commodityID = row.Cells["CommodityID"].Value.ToString();

                Dictionary<string, ReactResultCollectionVO.CommodityCollectionVO> myReactCommodityCollection = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (myReactCommodityCollection != null && myReactCommodityCollection.ContainsKey(commodityID))
                {
                    // A limit order copies the IsPartTradeZ flag instead of the market-order
                    // IsPartTradeS flag.
                    orderInfo.IsPartTradeZ = myReactCommodityCollection[commodityID].IsPartTradeZ.ToString();
                }
                // Sent as the limit-open menu type, the only difference in the call from the
                // market-open handler.
                HQCtrlEvent(ReactEnum.ETradeMenu.OpenPrice_L, commodityID, isBuy, orderInfo);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("行情指价建仓单出错，错误原因：" + ex.Message);
            }
        }
        #endregion


    }
}
