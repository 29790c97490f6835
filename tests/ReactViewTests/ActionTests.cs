using System;
using System.Linq;
using System.Windows.Forms;
using ReactTradeView;
using ReactTradeView.DialogForm;
using SYSCommon.VO.CommonVO;
using Xunit;
using static ReactViewTests.ReactWindow;
using static TestShared.WindowHarness;

namespace ReactViewTests
{
    /// <summary>Trading actions of the window against the stand-in; each changes the server's state.</summary>
    public class ActionTests : IClassFixture<ReactStandIn>
    {
        /// <summary>
        /// The one ReactStandIn that xunit creates for this class and passes to every test, so
        /// trades placed by one test are still on the server for the next.
        /// </summary>
        private readonly ReactStandIn standIn;

        /// <summary>
        /// xunit builds a new ActionTests for each test but passes in the same fixture instance
        /// each time.
        /// </summary>
        public ActionTests(ReactStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void OpenOrderOpensANewPosition()
        {
            RunWindow(standIn, form =>
            {
                DataGridView detail = Grid(form, "dgvHoldDetailF2");
                // Both the F2 details (at least 3 holdings) and the capital label (no longer
                // "0.00") must be filled before the baseline is read; reading either too early
                // would make the later difference meaningless.
                Pump(() => Column(detail, "HoldID").Count >= 3 && Find<Label>(form, "labCurrentCapitalValue").Text != "0.00");
                // The holding count before the order; the new position is detected as this count
                // plus one.
                int before = Column(detail, "HoldID").Count;
                // 可用资金 less the floating P/L of F2 is the balance net of the held margin.
                Func<double> balance = () => Figure(form, "labCurRealFundValue") - Column(detail, "FloatingPL").Sum(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                // The baseline for the final funds check, taken before the order dialog opens.
                double balanceBefore = balance();
                // The OpenOrder dialog gets the commodity, side and quantity filled in; any other
                // form shown meanwhile is handed to Close.
                Answering(() => Find<Button>(form, "btnOpenWarehouse").PerformClick(), For<OpenOrder>(order =>
                {
                    // OIL01 on the sell side.
                    Choose(order, "OIL01", "rdoButtonSell");
                    // Three lots, submitted with the confirmation box off so that no further
                    // confirmation comes up.
                    Place(order, 3);
                }, Close));
                // The new holding (sold at the sell quote) shows in F2 after the forced refresh.
                Pump(() => Column(detail, "HoldID").Count == before + 1);
                // Row 0 is expected to be the new holding, so the newest holding must be listed
                // first.
                Assert.Equal("卖出", Convert.ToString(detail.Rows[0].Cells["BuySellText"].Value));
                Assert.Equal("3", Convert.ToString(detail.Rows[0].Cells["CurHoldQuantity"].Value));
                // The available funds go down by the new position's margin.
                double margin = Convert.ToDouble(detail.Rows[0].Cells["OccupyMargin"].Value);
                // A zero margin would let the funds check pass without the order having reserved
                // anything.
                Assert.True(margin > 0);
                // If balance() was 10000.00 before and the margin is 600, it must come to 9400
                // within 0.01; the tolerance absorbs the two-decimal rounding of the label.
                Pump(() => Math.Abs(balanceBefore - margin - balance()) < 0.01, "funds less the margin");
            });
        }

        [Fact]
        public void AMembersOpenAddsItsLotsToTheMemberNetPositionOfF2()
        {
            Run(() =>
            {
                // A member logon instead of trader1; the using block disposes the window at the
                // end of the test.
                using (MainForm form = Open(standIn, "member1", "333333"))
                {
                    DataGridView fund = Grid(form, "dgvMemberFund");
                    // SequenceEqual against a one-element array needs exactly one member row, and
                    // its net position must read "5".
                    Pump(() => Column(fund, "MemberJingTouCun").SequenceEqual(new[] { "5" }));
                    // The member figures are queried every MemberRefreshtime seconds (10 in ReactConfig.xml).
                    Config.MemberRefreshtime = 1;
                    // With MemberRefreshtime set to 1 just above, the member figures are queried
                    // again soon after the order instead of after the 10 seconds in the
                    // configuration.
                    Answering(() => Find<Button>(form, "btnOpenWarehouse").PerformClick(), For<OpenOrder>(order =>
                    {
                        // AG01 on the buy side.
                        Choose(order, "AG01", "rdoButtonBuy");
                        // Two lots, so the member's net goes from 5 to 7.
                        Place(order, 2);
                    }, Close));
                    // Bought from trader1: the member holds 2 more lots, its customers 2 fewer.
                    Pump(() => Column(fund, "MemberJingTouCun").SequenceEqual(new[] { "7" }), "会员净头寸");
                    // The customer net is the negative of the member net: 7 held by the member
                    // shows as -7 for its customers.
                    Assert.Equal(new[] { "-7" }, Column(fund, "CustomerJingTouCun"));
                    // Restores the configured interval for the class's later tests.
                    Config.MemberRefreshtime = 10;
                }
            });
        }

        /// <summary>The number a top label of the window shows.</summary>
        private static double Figure(Form form, string label)
        {
            // NumberStyles.Any accepts thousands separators and a sign, so a label like
            // "12,345.60" parses to 12345.6; InvariantCulture makes '.' the decimal point.
            return double.Parse(Find<Label>(form, label).Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void MarketDelistFromTheQuoteGrid()
        {
            RunWindow(standIn, form =>
            {
                // The F4 page's trade grid; the new trade is detected by its row count.
                DataGridView trades = Tab(form, Keys.F4, "dgvTradeF4");
                // The trade count before the delist.
                int before = Column(trades, "TradeNo").Count;
                // Right-click on the buy price of the first quote row (silver, 即期), then 市价摘牌单:
                // taking the buy quote sells.
                MouseDown(form, "dgvHQ_CellMouseDown", 3, 0, MouseButtons.Right);
                // The menu item is a field of the form, reached with Field rather than through the
                // controls tree, and is clicked once the right-click above has picked the quote
                // row.
                Answering(() => Field<ToolStripMenuItem>(form, "tsmSJOpenWarehouseHQ").PerformClick(), For<DelistForm>(delist =>
                {
                    // The side is filled in by the dialog from the quote column that was clicked,
                    // so "卖出" is asserted instead of set.
                    Assert.Equal("卖出", Find<TextBox>(delist, "txtBuySell").Text);
                    // Two lots; Place clears the confirmation box and submits.
                    Place(delist, 2);
                }, Close));
                // Exactly one new trade.
                Pump(() => Column(trades, "TradeNo").Count == before + 1);
            });
        }

        [Fact]
        public void MarketDelistFromAQuoteCardButton()
        {
            RunWindow(standIn, form =>
            {
                DataGridView trades = Tab(form, Keys.F4, "dgvTradeF4");
                int before = Column(trades, "TradeNo").Count;
                // The sell button of the first quote card opens the market delist form.
                var card = AllControls(form).OfType<ReactTradeView.MyControl.TraderControlLib>().First(c => c.Visible);
                // Proves that the card's button opened DelistForm, rather than the trade arriving
                // some other way.
                bool opened = false;
                Answering(() => Find<Button>(card, "btnSell").PerformClick(), For<DelistForm>(delist =>
                {
                    opened = true;
                    Place(delist, 1);
                }, Close));
                // Checked before waiting for the trade, so a missing dialog is reported as such.
                Assert.True(opened);
                // "card trade" names the condition if it is never met.
                Pump(() => Column(trades, "TradeNo").Count == before + 1, "card trade");
            });
        }

        [Fact]
        public void LimitDelistFromTheQuoteGridAndACardTradesAtTheGivenPrice()
        {
            RunWindow(standIn, form =>
            {
                DataGridView trades = Tab(form, Keys.F4, "dgvTradeF4");
                int before = Column(trades, "TradeNo").Count;
                // 指价摘牌单 from the quote grid (right-click on the sell price of the first row), then from
                // the first quote card's menu; each time with a price of one's own, kept over a quote refresh.
                MouseDown(form, "dgvHQ_CellMouseDown", 4, 0, MouseButtons.Right);
                // The first visible quote card; its own menu is the second menu item tried.
                var card = AllControls(form).OfType<ReactTradeView.MyControl.TraderControlLib>().First(c => c.Visible);
                // Counts the window's quote refreshes, so the handler can tell how many passed
                // since it typed its price.
                int refreshes = 0;
                // HQRefreshEvent fires on every quote refresh while the window runs.
                form.HQRefreshEvent += o => refreshes++;
                // The quote grid's item first, then the card's; the right-click above already
                // picked the grid row, and the card item needs no row.
                foreach (ToolStripMenuItem menu in new[] { Field<ToolStripMenuItem>(form, "tsmZJOpenWarehouseHQ"), Field<ToolStripMenuItem>(card, "tsmZJOpenWarehouseHQCard") })
                {
                    // The price typed in this iteration, checked among the trade prices
                    // afterwards.
                    decimal price = 0;
                    // -1 means the price has not been typed yet; after typing it holds the refresh
                    // count at that moment.
                    int typedAt = -1;
                    // The handler is written to be entered more than once for the same dialog: the
                    // first entry types the price, a later one submits it.
                    Answering(() => menu.PerformClick(), For<DelistForm>(delist =>
                    {
                        NumericUpDown limit = Find<NumericUpDown>(delist, "nudUpDownPrice");
                        // The first entry checks the dialog is the limit form and types the price.
                        if (typedAt < 0)
                        {
                            // The title tells the limit form apart from the market form, which
                            // uses the same DelistForm class.
                            Assert.Equal("指价摘牌单", delist.Text);
                            // A disabled price box would mean a market delist.
                            Assert.True(limit.Enabled);
                            // One below the price the dialog filled in, e.g. 4051 shown becomes
                            // 4050; price keeps the value for the final check.
                            price = limit.Value = limit.Value - 1;
                            // Remembers the refresh count at the moment of typing.
                            typedAt = refreshes;
                        }
                        else if (refreshes > typedAt + 1 && Find<Button>(delist, "btnSubmit").Enabled)
                        {
                            // Submits only once refreshes exceeds typedAt + 1, i.e. two refreshes
                            // after typing (typed at 3, submitted at 5 or later), so the price
                            // submitted has survived a quote refresh.
                            Place(delist, 1);
                        }
                    }, Close));
                    // Incremented each iteration: the second menu expects two trades more than the
                    // count taken before the loop.
                    before++;
                    // The menu's name labels the wait if the trade never appears.
                    Pump(() => Column(trades, "TradeNo").Count == before, menu.Name);
                    // Trade prices come from the grid as strings, so both sides are compared as
                    // doubles; the decimal typed is cast to match.
                    Assert.Contains((double)price, Column(trades, "TradePrice").Select(Convert.ToDouble));
                }
            });
        }

        [Fact]
        public void MarketCloseOfOneHoldingFromF5()
        {
            RunWindow(standIn, form =>
            {
                // The F5 page's hold details, in which holding 1001 is closed.
                DataGridView detail = Grid(form, "dgvHoldDetailF5");
                Press(form, Keys.F5);
                // Waits for 1001 and for the capital label to be filled, so the window has loaded
                // its figures before the close.
                Pump(() => Column(detail, "HoldID").Contains("1001") && Find<Label>(form, "labCurrentCapitalValue").Text != "0.00");
                // The row of 1001, used both to right-click and to read the held quantity.
                int row = Column(detail, "HoldID").IndexOf("1001");
                // The quantity before the close, e.g. 10.
                long held = Convert.ToInt64(detail.Rows[row].Cells["CurHoldQuantity"].Value);
                // More than 4 held, so closing 4 leaves a holding that is still listed.
                Assert.True(held > 4);
                // Right-click on column 0 of 1001's row, so the F5 menu acts on that holding.
                MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, row, MouseButtons.Right);
                // Answering returns the texts of the boxes shown during the action, asserted
                // below.
                var boxes = Answering(() =>
                {
                    Field<ToolStripMenuItem>(form, "tsmSJCloseWarehouseF5").PerformClick();
                }, For<CloseOrder>(close =>
                {
                    // Filled only while the submit button is enabled, so an entry before the
                    // dialog is ready changes nothing.
                    if (Find<Button>(close, "btnSubmit").Enabled)
                    {
                        // Closes 4 lots.
                        Place(close, 4);
                    }
                }, Ok));
                // The result box of a successful close.
                Assert.Contains(boxes, b => b.Contains("操作成功"));
                // The overview (F2) queries the holdings again: 4 of them are closed.
                DataGridView overview = Grid(form, "dgvHoldDetailF2");
                // Shows F2, whose own grid lists the holdings separately from F5.
                Press(form, Keys.F2);
                // The remainder is compared as text: held 10 gives "6".
                Pump(() => Column(overview, "HoldID").Contains("1001")
                    && Convert.ToString(overview.Rows[Column(overview, "HoldID").IndexOf("1001")].Cells["CurHoldQuantity"].Value) == (held - 4).ToString());
            });
        }

        [Fact]
        public void WithdrawsTheLimitOrderFromF2()
        {
            RunWindow(standIn, form =>
            {
                // The limit order list of F2.
                DataGridView orders = Grid(form, "dgvOrderF2");
                // Exactly one order, so row 0 is the one withdrawn.
                Pump(() => orders.Rows.Count == 1);
                // Right-click on row 0 picks the order for the F2 menu.
                MouseDown(form, "dgvOrderF2_CellMouseDown", 0, 0, MouseButtons.Right);
                // The confirmation, then the result box; after OK the order list is queried again.
                var boxes = Answering(() =>
                {
                    // Withdraws the picked order.
                    Field<ToolStripMenuItem>(form, "tsmWithDrawOrderF2").PerformClick();
                    // Waiting inside the action keeps the wait within Answering, so the boxes
                    // shown while the order list empties are answered and recorded.
                    Pump(() => orders.Rows.Count == 0);
                }, Ok);
                // The confirmation box.
                Assert.Contains(boxes, b => b.Contains("确定撤销指价单吗"));
                // The result box.
                Assert.Contains(boxes, b => b.Contains("撤销委托操作成功"));
            });
        }

        /// <summary>Picks the commodity and the side (rdoButtonBuy or rdoButtonSell) of an order dialog.</summary>
        private static void Choose(Form dialog, string commodityID, string side)
        {
            // The commodity list holds CBListItemVO items, matched by Key.
            ComboBox commodity = Find<ComboBox>(dialog, "cboCommodity");
            // FindIndex gives -1 for an unknown commodity, and a SelectedIndex of -1 leaves no
            // item selected rather than throwing.
            commodity.SelectedIndex = commodity.Items.Cast<CBListItemVO>().ToList().FindIndex(i => i.Key == commodityID);
            // Ticking one radio button of the group unticks the other side.
            Find<RadioButton>(dialog, side).Checked = true;
        }

        /// <summary>Sets the order dialog's quantity, turns its confirmation off and submits it.</summary>
        private static void Place(Form dialog, int quantity)
        {
            // A quantity above the box's Maximum would throw here; Place is only given small
            // counts.
            Find<NumericUpDown>(dialog, "nudUpDownQty").Value = quantity;
            // Turned off so that submitting brings up no confirmation.
            Find<CheckBox>(dialog, "chkBoxConfirm").Checked = false;
            // Submits at once, unlike Submit, which clicks through ClickAfterTick.
            Find<Button>(dialog, "btnSubmit").PerformClick();
        }

        /// <summary>The held quantity of one side of a commodity in the F6 summary (the totals row left out).</summary>
        private static long Held(DataGridView hold, string commodityID, string buySell)
        {
            // Every row matching both commodity and side is summed, so several rows of one pair
            // add up; no match gives 0. Values are compared as strings, e.g. buySell "2".
            return hold.Rows.Cast<DataGridViewRow>()
                .Where(r => Convert.ToString(r.Cells["CommodityID"].Value) == commodityID && Convert.ToString(r.Cells["BuySell"].Value) == buySell)
                .Sum(r => Convert.ToInt64(r.Cells["CurHoldQuantity"].Value));
        }

        /// <summary>Fills a close dialog (CloseOrder/BuyBackForm) with the quantity and submits; answers other boxes with OK.</summary>
        private static Action<Form> Submit<T>(int quantity, Action<Form> choose = null) where T : Form
        {
            // Returns the handler; For<T> hands forms of type T to the first action and any other
            // box to Ok.
            return For<T>(box =>
            {
                // The dialog is filled only while its submit button is enabled; an entry before
                // the dialog is ready does nothing.
                if (Find<Button>(box, "btnSubmit").Enabled)
                {
                    // choose is optional; dialogs opened from a holding row already name the
                    // commodity and side.
                    if (choose != null)
                    {
                        // Runs before the quantity is set, so the quantity written afterwards is
                        // the one submitted.
                        choose(box);
                    }
                    // Quantity 1 closes one lot, 2 closes two.
                    Find<NumericUpDown>(box, "nudUpDownQty").Value = quantity;
                    Find<CheckBox>(box, "chkBoxConfirm").Checked = false;
                    // chkBoxDianCha is cleared as well, for both CloseOrder and BuyBackForm.
                    Find<CheckBox>(box, "chkBoxDianCha").Checked = false;
                    // ClickAfterTick is used here, unlike Place's direct PerformClick.
                    ClickAfterTick(box, Find<Button>(box, "btnSubmit"));
                }
            }, Ok);
        }

        [Fact]
        public void ClosesFromTheToolbarTheHoldSummaryAndAQuote()
        {
            RunWindow(standIn, form =>
            {
                // The F6 summary in which the three closes are counted.
                DataGridView hold = Grid(form, "dgvHold");
                Press(form, Keys.F6);
                // Both pairs must be held: OIL01 on side 2 and AG01 on side 1.
                Pump(() => Held(hold, "OIL01", "2") > 0 && Held(hold, "AG01", "1") > 0);
                // Toolbar 平仓: buy back one barrel of the sold oil.
                long oil = Held(hold, "OIL01", "2");
                // The toolbar dialog names no holding, so choose picks OIL01 and the buy side; one
                // lot.
                var boxes = Answering(() => Find<Button>(form, "btnCloseWarehouse").PerformClick(), Submit<CloseOrder>(1, close =>
                {
                    // The buy side of the dialog closes the side-2 oil held.
                    Choose(close, "OIL01", "rdoButtonBuy");
                }));
                // A result box of a successful close.
                Assert.Contains(boxes, b => b.Contains("操作成功"));
                // One lot fewer: oil 5 becomes 4.
                Pump(() => Held(hold, "OIL01", "2") == oil - 1, "toolbar close");
                // F6: 平仓 of the bought silver through BuyBackForm.
                long silver = Held(hold, "AG01", "1");
                // The summary row of AG01 side 1; FindIndex gives -1 if it is missing.
                int row = hold.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => Convert.ToString(r.Cells["CommodityID"].Value) == "AG01" && Convert.ToString(r.Cells["BuySell"].Value) == "1");
                // Right-click on that row so that the F6 menu closes it.
                MouseDown(form, "dgvHold_CellMouseDown", 0, row, MouseButtons.Right);
                // BuyBackForm opened from the row; two lots.
                Answering(() => Field<ToolStripMenuItem>(form, "tsmCloseWarehouse").PerformClick(), Submit<BuyBackForm>(2));
                // silver 10 would become 8.
                Pump(() => Held(hold, "AG01", "1") == silver - 2, "F6 close");
                // 市价回购 from the quote grid: the silver row's buy price, i.e. sell back the bought silver.
                MouseDown(form, "dgvHQ_CellMouseDown", 3, 0, MouseButtons.Right);
                // One more lot from the quote grid's menu.
                Answering(() => Field<ToolStripMenuItem>(form, "tsmSJCloseWarehouseHQ").PerformClick(), Submit<BuyBackForm>(1));
                // Counted from the same baseline: 10 becomes 7 after the two closes.
                Pump(() => Held(hold, "AG01", "1") == silver - 3, "quote buy-back");
            });
        }

        [Fact]
        public void AQuantityRetypedAfterARefusalIsTheOneClosed()
        {
            RunWindow(standIn, form =>
            {
                // The F6 summary of the oil held.
                DataGridView hold = Grid(form, "dgvHold");
                Press(form, Keys.F6);
                // Some side-2 oil must be held.
                Pump(() => Held(hold, "OIL01", "2") > 0);
                // The held quantity, used both to build a refused quantity and to check the one
                // lot closed.
                long oil = Held(hold, "OIL01", "2");
                // Toolbar 平仓 of the sold oil: more than is held is refused, then 1 typed into the same box is closed.
                int typed = 0;
                // The same CloseOrder dialog is handled twice: the refused quantity, then 1 typed
                // again.
                var boxes = Answering(() => Find<Button>(form, "btnCloseWarehouse").PerformClick(), For<CloseOrder>(close =>
                {
                    // Stops after two submissions; a disabled submit button means the dialog is
                    // not ready, or is waiting on the previous submission.
                    if (typed == 2 || !Find<Button>(close, "btnSubmit").Enabled)
                    {
                        return;
                    }
                    // Picks the commodity and side again on each pass.
                    Choose(close, "OIL01", "rdoButtonBuy");
                    Find<CheckBox>(close, "chkBoxConfirm").Checked = false;
                    Find<CheckBox>(close, "chkBoxDianCha").Checked = false;
                    // Writes into the spin box's inner TextBox instead of setting Value, since
                    // Value would throw for a number above the box's Maximum; the first pass types
                    // oil + 2 (5 held gives "7"), the second "1".
                    Find<NumericUpDown>(close, "nudUpDownQty").Controls.OfType<TextBox>().Single().Text = typed++ == 0 ? (oil + 2).ToString() : "1";
                    // Submits the typed text.
                    ClickAfterTick(close, Find<Button>(close, "btnSubmit"));
                }, Ok));
                // The refusal of the quantity above the holding.
                Assert.Contains(boxes, b => b.Contains("请输入正确的平仓数量"));
                // The close of the retyped 1.
                Assert.Contains(boxes, b => b.Contains("操作成功"));
                // Only the retyped lot is closed: 5 becomes 4.
                Pump(() => Held(hold, "OIL01", "2") == oil - 1, "retyped close");
            });
        }

        [Fact]
        public void AfterACloseFromF6ItsFloatingPLIsTheSumOfF2sRows()
        {
            RunWindow(standIn, form =>
            {
                // The F6 summary, whose floating P/L is compared with F2's.
                DataGridView hold = Grid(form, "dgvHold");
                // F2's hold details, refreshed even though F2 is not the page shown.
                DataGridView detail = Grid(form, "dgvHoldDetailF2");
                // F6 is shown; F2 is not.
                Press(form, Keys.F6);
                // More than one lot, so a side-2 oil row remains after closing one.
                Pump(() => Held(hold, "OIL01", "2") > 1);
                // The oil held before the close.
                long oil = Held(hold, "OIL01", "2");
                // The row of OIL01 side 2 in the summary.
                int row = hold.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => Convert.ToString(r.Cells["CommodityID"].Value) == "OIL01" && Convert.ToString(r.Cells["BuySell"].Value) == "2");
                // Picks that row for the F6 menu.
                MouseDown(form, "dgvHold_CellMouseDown", 0, row, MouseButtons.Right);
                // Closes one lot through BuyBackForm.
                Answering(() => Field<ToolStripMenuItem>(form, "tsmCloseWarehouse").PerformClick(), Submit<BuyBackForm>(1));
                // F2's hold details are queried again after the trade, though F2 is not shown, and F6 sums them.
                Func<DataGridView, string, double> sum = (grid, column) => Column(grid, column).Sum(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                // All three must hold together: F6 shows one lot fewer, F2's OIL01 rows add up to
                // the same quantity, and the floating P/L totals of both grids agree within 0.01.
                Pump(() => Held(hold, "OIL01", "2") == oil - 1
                    && detail.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["CommodityID"].Value) == "OIL01").Sum(r => Convert.ToInt64(r.Cells["CurHoldQuantity"].Value)) == oil - 1
                    && Math.Abs(sum(hold, "FloatingPL") - sum(detail, "FloatingPL")) < 0.01, "F6 after the close");
            });
        }

        [Fact]
        public void ClosingAUsersLastHoldingEmptiesF6AndF5()
        {
            lock (standIn.Server.State.Sync)
            {
                // trader2 trades with member M001, as trader1 does, and its account is in order.
                standIn.Server.State.Table("ReactEspecialMember").Add(new TradeServer.Row { ["U"] = "trader2", ["EMID"] = "M001", ["ISD"] = "1" });
                // Sets trader2's firm row US field to "N"; Single throws unless exactly one such
                // row exists.
                standIn.Server.State.Table("ReactFirm").Single(f => f["U"] == "trader2")["US"] = "N";
            }
            Run(() =>
            {
                // trader2 starts with no holdings, so the one opened below is its last.
                using (MainForm form = Open(standIn, "trader2", "222222"))
                {
                    DataGridView hold = Grid(form, "dgvHold");
                    // Opens one lot of AG01 on the buy side.
                    Answering(() => Find<Button>(form, "btnOpenWarehouse").PerformClick(), For<OpenOrder>(order =>
                    {
                        Choose(order, "AG01", "rdoButtonBuy");
                        Place(order, 1);
                    }, Close));
                    Press(form, Keys.F5);
                    // F5 must list the new holding before the close; the F5 grid is looked up anew
                    // each time.
                    Pump(() => Column(Grid(form, "dgvHoldDetailF5"), "CommodityID").Contains("AG01"), "the open in F5");
                    Press(form, Keys.F6);
                    // One lot of AG01 side 1 in F6.
                    Pump(() => Held(hold, "AG01", "1") == 1, "the open");
                    // Row 0 is the only summary row trader2 has.
                    MouseDown(form, "dgvHold_CellMouseDown", 0, 0, MouseButtons.Right);
                    // Closes that one lot.
                    Answering(() => Field<ToolStripMenuItem>(form, "tsmCloseWarehouse").PerformClick(), Submit<BuyBackForm>(1));
                    // The summary and the details queried after the close hold nothing, so the closed holding leaves both grids.
                    Pump(() => hold.Rows.Count == 0, "F6 after the last close");
                    // F5 shown again after the close.
                    Press(form, Keys.F5);
                    // Its grid must end up with no rows.
                    Pump(() => Grid(form, "dgvHoldDetailF5").Rows.Count == 0, "F5 after the last close");
                }
            });
        }

        [Fact]
        public void SetsStopLossAndProfitOfAHoldingAndWithdrawsThemFromF5()
        {
            RunWindow(standIn, form =>
            {
                DataGridView detail = Grid(form, "dgvHoldDetailF5");
                Press(form, Keys.F5);
                // The row index is looked up on each call, so the lambda follows holding 1003 when
                // the grid is refilled or reordered.
                Func<string, string> cell = c => Convert.ToString(detail.Rows[Column(detail, "HoldID").IndexOf("1003")].Cells[c].Value);
                // Holding 1003 must be listed before its row is right-clicked.
                Pump(() => Column(detail, "HoldID").Contains("1003"));
                // 指价平仓 of the sold silver 1003 (the limit panel): stop loss above, stop profit below the price.
                MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, Column(detail, "HoldID").IndexOf("1003"), MouseButtons.Right);
                // The limit close panel of CloseOrder; choose ticks both stop levels, then Submit
                // sets quantity 4 and submits.
                var boxes = Answering(() => Field<ToolStripMenuItem>(form, "tsmZJCloseWarehouseF5").PerformClick(), Submit<CloseOrder>(4, close =>
                {
                    // Stop loss on.
                    Find<CheckBox>(close, "checkBoxZS").Checked = true;
                    // 4200, above the silver quote.
                    Find<NumericUpDown>(close, "nudUpDownZS").Value = 4200;
                    // Stop profit on.
                    Find<CheckBox>(close, "checkBoxZY").Checked = true;
                    // 3900, below the quote.
                    Find<NumericUpDown>(close, "nudUpDownZY").Value = 3900;
                }));
                // The limit close was accepted.
                Assert.Contains(boxes, b => b.Contains("指价平仓下单成功"));
                // StartsWith accepts decimals the cell may show, e.g. "4200.00".
                Pump(() => cell("StopLossPrice").StartsWith("4200") && cell("StopProfitPrice").StartsWith("3900"), "stop levels set");
                // 撤销止损价, then 撤销止盈价: confirmation and result boxes answered with OK.
                foreach (string item in new[] { "tsmWithdrawLossPriceF5", "tsmWithdrawProfitPriceF5" })
                {
                    // Right-clicked again before each item, so the menu is enabled for the row as
                    // it now is.
                    MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, Column(detail, "HoldID").IndexOf("1003"), MouseButtons.Right);
                    // The item name is the assertion message if it is disabled.
                    Assert.True(Field<ToolStripMenuItem>(form, item).Enabled, item);
                    // Each withdrawal asks for confirmation and reports a result; both boxes get
                    // OK.
                    boxes = Answering(() =>
                    {
                        // Withdraws one stop level.
                        Field<ToolStripMenuItem>(form, item).PerformClick();
                        // Waits for the matching column to read 0: the loss column for the Loss
                        // item, the profit column otherwise.
                        Pump(() => item.Contains("Loss") ? Convert.ToDouble(cell("StopLossPrice")) == 0 : Convert.ToDouble(cell("StopProfitPrice")) == 0, item);
                    }, Ok);
                }
                // The stop loss remains 0 after the stop profit was withdrawn as well.
                Assert.Equal(0, Convert.ToDouble(cell("StopLossPrice")));
            });
        }

        [Fact]
        public void AStopLossOnTheWrongSideIsRefusedByTheDialog()
        {
            RunWindow(standIn, form =>
            {
                DataGridView detail = Grid(form, "dgvHoldDetailF5");
                Press(form, Keys.F5);
                Pump(() => Column(detail, "HoldID").Contains("1003"));
                // The sold silver 1003 loses when the price rises: a stop loss below the price is refused
                // by the dialog itself (the server's refusal would say 止损价格不正确).
                MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, Column(detail, "HoldID").IndexOf("1003"), MouseButtons.Right);
                // submitted: the dialog was filled once; refused: another box has appeared since.
                bool submitted = false, refused = false;
                var boxes = Answering(() => Field<ToolStripMenuItem>(form, "tsmZJCloseWarehouseF5").PerformClick(), For<CloseOrder>(close =>
                {
                    // Once the refusal has come, the still-open dialog is closed, so Answering has
                    // nothing left open.
                    if (refused)
                    {
                        // Closes the CloseOrder dialog.
                        close.Close();
                    }
                    else if (!submitted)
                    {
                        // The dialog is filled on the first entry only.
                        submitted = true;
                        Find<CheckBox>(close, "checkBoxZS").Checked = true;
                        // 3900, below the quote, the wrong side for this holding.
                        Find<NumericUpDown>(close, "nudUpDownZS").Value = 3900;
                        // Four lots of 1003.
                        Find<NumericUpDown>(close, "nudUpDownQty").Value = 4;
                        // Without the confirmation the submit goes straight on.
                        Find<CheckBox>(close, "chkBoxConfirm").Checked = false;
                        // Submits; the dialog answers with a refusal box.
                        ClickAfterTick(close, Find<Button>(close, "btnSubmit"));
                    }
                }, box =>
                {
                    // Any box other than CloseOrder is taken as the refusal; the next CloseOrder
                    // entry closes the dialog.
                    refused = true;
                    // Answers the refusal with OK.
                    Ok(box);
                }));
                // The refusal comes from the dialog's own text, not from the server's.
                Assert.Contains(boxes, b => b.Contains("止损价格不符合条件"));
            });
        }

        [Fact]
        public void AlertIsCreatedListedToggledAndDeleted()
        {
            // The three-argument Logon of StandIn; the communicator it returns is not used here.
            standIn.Logon("", "trader1", "111111");
            // Alerts are kept per user in this file; deleting it gives an empty list. File.Delete
            // does nothing when the file is absent.
            System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ReactModule/Config/trader1alert.xml");
            RunWindow(standIn, form =>
            {
                // The alert grid of F10.
                DataGridView alerts = Grid(form, "dgvAlertInfo");
                // Shows the F10 page, whose menu creates alerts.
                Press(form, Keys.F10);
                // 新建: silver, 买价大于 4100, shown in a window.
                CreateAlert(form, "4100");
                // The new alert is the only row.
                Pump(() => alerts.Rows.Count == 1, "alert listed");
                // 启用/停用 toggles the flag.
                MouseDown(form, "dgvAlertInfo_CellMouseDown", 0, 0, MouseButtons.Right);
                // The flag before the first toggle.
                string valid = Convert.ToString(alerts.Rows[0].Cells["AlertValidValue"].Value);
                // One click of tsmStart flips the flag.
                Field<ToolStripMenuItem>(form, "tsmStart").PerformClick();
                // Any change passes, whatever the starting value.
                Assert.NotEqual(valid, Convert.ToString(alerts.Rows[0].Cells["AlertValidValue"].Value));
                // A second right-click picks the row again.
                MouseDown(form, "dgvAlertInfo_CellMouseDown", 0, 0, MouseButtons.Right);
                // The second toggle.
                Field<ToolStripMenuItem>(form, "tsmStart").PerformClick();
                // Two toggles come back to "Y", so a new alert starts enabled.
                Assert.Equal("Y", Convert.ToString(alerts.Rows[0].Cells["AlertValidValue"].Value));
                // 删除, confirmed.
                MouseDown(form, "dgvAlertInfo_CellMouseDown", 0, 0, MouseButtons.Right);
                // The delete confirmation gets OK.
                Answering(() => Field<ToolStripMenuItem>(form, "tsmDelete").PerformClick(), Ok);
                // The list is empty again.
                Pump(() => alerts.Rows.Count == 0, "alert deleted");
            });
        }

        /// <summary>新建 through AlertSet: 白银 (or commodity) 买价大于 threshold, shown in a window, valid the whole day; other boxes get OK.</summary>
        private static void CreateAlert(MainForm form, string threshold, string commodity = "AG01")
        {
            // Every AlertSet entry fills the whole form; other boxes get OK.
            Answering(() => Field<ToolStripMenuItem>(form, "tsmCreate").PerformClick(), For<AlertSet>(box =>
            {
                // The first alert type and, below, the first condition.
                Find<ComboBox>(box, "cboAlertType").SelectedIndex = 0;
                ComboBox item = Find<ComboBox>(box, "cboAlertItem");
                // The commodity by Key; -1 leaves none selected.
                item.SelectedIndex = item.Items.Cast<CBListItemVO>().ToList().FindIndex(i => i.Key == commodity);
                // The first condition.
                Find<ComboBox>(box, "cboAlertCondition").SelectedIndex = 0;
                // The threshold is typed as text.
                Find<TextBox>(box, "txtThreshold").Text = threshold;
                // Shown in a window.
                Find<CheckBox>(box, "chkShowForm").Checked = true;
                // From midnight today.
                Find<DateTimePicker>(box, "dtStartTime").Value = DateTime.Today;
                // To 23:59:59 today: one day on from midnight, less one second.
                Find<DateTimePicker>(box, "dtEndTime").Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                Button sure = Find<Button>(box, "btnSure");
                // Clicked only while enabled; an entry before the form is ready does nothing.
                if (sure.Enabled)
                {
                    // Confirms the alert.
                    ClickAfterTick(box, sure);
                }
            }, Ok));
        }

        [Fact]
        public void AlertIsEditedThroughAlertSet()
        {
            // Logs trader1 on first, as in the creation test.
            standIn.Logon("", "trader1", "111111");
            // The alert file of trader1, read back at the end.
            string file = AppDomain.CurrentDomain.BaseDirectory + "ReactModule/Config/trader1alert.xml";
            // Starts from no alerts.
            System.IO.File.Delete(file);
            // The file is deleted again afterwards so the other tests start empty.
            try
            {
                // The same window creates the alert and then edits it.
                RunWindow(standIn, form =>
                {
                    // The alert list of F10.
                    DataGridView alerts = Grid(form, "dgvAlertInfo");
                    // Shows F10.
                    Press(form, Keys.F10);
                    // 新建 (threshold 4100), then 修改 the listed alert to 4200.
                    foreach (string threshold in new[] { "4100", "4200" })
                    {
                        // 4100 creates the alert, 4200 changes it.
                        ToolStripMenuItem item = Field<ToolStripMenuItem>(form, threshold == "4100" ? "tsmCreate" : "tsmChange");
                        // Each AlertSet entry retypes the threshold and dates.
                        Answering(() => item.PerformClick(), For<AlertSet>(box =>
                        {
                            // The commodity box.
                            ComboBox commodity = Find<ComboBox>(box, "cboAlertItem");
                            // Creation chooses AG01; editing keeps the commodity of the saved
                            // alert.
                            if (threshold == "4100")
                            {
                                // AG01 by Key.
                                commodity.SelectedIndex = commodity.Items.Cast<CBListItemVO>().ToList().FindIndex(i => i.Key == "AG01");
                            }
                            // 修改 opens with the saved alert filled in.
                            Assert.Equal(threshold == "4100" ? "" : "4100|AG01", threshold == "4100" ? "" : Find<TextBox>(box, "txtThreshold").Text + "|" + ((CBListItemVO)commodity.SelectedItem).Key);
                            // Types this iteration's threshold.
                            Find<TextBox>(box, "txtThreshold").Text = threshold;
                            // From midnight today.
                            Find<DateTimePicker>(box, "dtStartTime").Value = DateTime.Today;
                            // To 23:59:59 today.
                            Find<DateTimePicker>(box, "dtEndTime").Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                            // The confirm button.
                            Button sure = Find<Button>(box, "btnSure");
                            // Clicked only once enabled.
                            if (sure.Enabled)
                            {
                                // Saves.
                                ClickAfterTick(box, sure);
                            }
                        }, Ok));
                        // One row only, its condition ending in the threshold: editing replaces
                        // the alert instead of adding one.
                        Pump(() => alerts.Rows.Count == 1 && Convert.ToString(alerts.Rows[0].Cells["AlertCondition"].Value).EndsWith(threshold), "alert " + threshold);
                        // Picks row 0, so that tsmChange in the next pass edits it.
                        MouseDown(form, "dgvAlertInfo_CellMouseDown", 0, 0, MouseButtons.Right);
                    }
                });
                // The edit is written to the file: its AlertThreshold element holds 4200.
                Assert.Contains("<AlertThreshold>4200</AlertThreshold>", System.IO.File.ReadAllText(file));
            }
            finally
            {
                // Removes the alert file.
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void AQuoteCrossingTheAlertPriceShowsAlertMessage()
        {
            // Logs trader1 on first, as the other alert tests do.
            standIn.Logon("", "trader1", "111111");
            // The prefix of trader1's alert and alert message files.
            string config = AppDomain.CurrentDomain.BaseDirectory + "ReactModule/Config/trader1";
            // Removes the alerts.
            System.IO.File.Delete(config + "alert.xml");
            // Removes any recorded alert messages.
            System.IO.File.Delete(config + "alertMessage.xml");
            // Kept outside the window body so the finally block can put the oil quote back.
            TradeServer.Row oil = null;
            try
            {
                // One window creates both alerts and then sees one fire.
                RunWindow(standIn, form =>
                {
                    // The alert grid.
                    DataGridView alerts = Grid(form, "dgvAlertInfo");
                    // Shows F10.
                    Press(form, Keys.F10);
                    // First an alert on 原油, whose quote then goes: it is skipped, and the next one is still checked.
                    CreateAlert(form, "500", "OIL01");
                    // 白银买价大于 4300 in a window, valid the whole day.
                    CreateAlert(form, "4300");
                    // Both alerts listed: oil in row 0, silver in row 1.
                    Pump(() => alerts.Rows.Count == 2, "alerts listed");
                    // No AlertMessage is open before the quotes change.
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AlertMessage);
                    // Quote changes under the lock.
                    lock (standIn.Server.State.Sync)
                    {
                        // Single throws unless exactly one OIL01 quote exists.
                        oil = standIn.Server.State.Table("ReactQuote").Single(q => q["C"] == "OIL01");
                        // Removes the oil quote, so its alert has no quote to compare.
                        standIn.Server.State.Table("ReactQuote").Remove(oil);
                        // Sets the AG01 quote's B field to 4350, above the 4300 of the silver
                        // alert.
                        standIn.Server.State.Table("ReactQuote").Single(q => q["C"] == "AG01")["B"] = "4350";
                    }
                    // The alert window must appear and be visible.
                    Pump(() => Application.OpenForms.Cast<Form>().Any(f => f is AlertMessage && f.Visible), "alert shown");
                    // The time it fired shows on 白银's row, not on the skipped one's.
                    Assert.Equal("", Convert.ToString(alerts.Rows[0].Cells["TriggedTime"].Value));
                    // Row 1, the silver alert, did.
                    Assert.NotEqual("", Convert.ToString(alerts.Rows[1].Cells["TriggedTime"].Value));
                    // The first open AlertMessage.
                    Form shown = Application.OpenForms.Cast<Form>().First(f => f is AlertMessage);
                    // Its title.
                    Assert.Equal("预警提示", shown.Text);
                    // Its message grid lists the silver condition.
                    Assert.Contains("白银买价大于4300", Grid(shown, "dataGridYJMessage").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["AlertCondition"].Value)));
                    // Closed so it does not stay open into later tests.
                    shown.Close();
                });
            }
            finally
            {
                // Removes the alert file.
                System.IO.File.Delete(config + "alert.xml");
                // Removes the alert messages file.
                System.IO.File.Delete(config + "alertMessage.xml");
                // The class's other tests set stop levels against the seed's quote.
                lock (standIn.Server.State.Sync)
                {
                    // oil stays null if the body failed before taking the quote.
                    if (oil != null)
                    {
                        // Puts the oil quote back.
                        standIn.Server.State.Table("ReactQuote").Add(oil);
                    }
                    // Sets AG01's B back to 4049.
                    standIn.Server.State.Table("ReactQuote").Single(q => q["C"] == "AG01")["B"] = "4049";
                }
            }
        }

        /// <summary>A window registered for the market-analysis form: records the messages it receives.</summary>
        private sealed class Receiver : Form
        {
            /// <summary>
            /// Each message received, as "sender form name:content".
            /// </summary>
            public readonly System.Collections.Generic.List<string> Got = new System.Collections.Generic.List<string>();

            /// <summary>
            /// Intercepts messages before the Form handles them.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                // Only the market-analysis message type is recorded.
                if (m.Msg == (int)UtilSendMessage.Enum.EMessageType.OpenMarketAnalyzeForm)
                {
                    // GetLParam marshals the data that LParam points to into a MessageInfoVO.
                    UtilSendMessage.SendMessage.MessageInfoVO info = (UtilSendMessage.SendMessage.MessageInfoVO)m.GetLParam(typeof(UtilSendMessage.SendMessage.MessageInfoVO));
                    // E.g. "MainForm:true".
                    Got.Add(info.SendFormName + ":" + info.MessageContent);
                    // Handled here; not passed on to the Form.
                    return;
                }
                // All other messages take the Form's usual path.
                base.WndProc(ref m);
            }
        }

        private static void Send(UtilSendMessage.Enum.EDemoMessageType type)
        {
            // The message is addressed to the trading window's form name.
            UtilSendMessage.SendMessage.MessageInfoVO info = new UtilSendMessage.SendMessage.MessageInfoVO();
            // FormName picks the window registered for ReactTradeView.
            info.FormName = UtilSendMessage.Enum.EFormName.ReactTradeView;
            // The demo message type as an int.
            info.MessageType = (int)type;
            // Content "1" for either type.
            info.MessageContent = "1";
            // Sent through UtilSendMessage.
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(info);
        }

        [Fact]
        public void MarketAnalysisMessageAndTheTradeMessagesTheWindowHandles()
        {
            Run(() =>
            {
                // Logs trader1 on; both window and receiver are disposed at the end.
                using (MainForm form = Open(standIn, "trader1", "111111"))
                using (Receiver analyze = new Receiver())
                {
                    // Reading Handle creates the receiver's window handle, which is registered
                    // under the MarketAnalyzeForm name.
                    UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(UtilSendMessage.Enum.EFormName.MarketAnalyzeForm, analyze.Handle);
                    // The analysis button sends its message.
                    Find<Button>(form, "btnHQAnalyze").PerformClick();
                    // Exactly one message, "MainForm:true".
                    Assert.Equal(new[] { "MainForm:true" }, analyze.Got);
                    // 交易类指令成功: a trade made elsewhere (a new holding on the server) shows in F6.
                    DataGridView hold = Tab(form, Keys.F6, "dgvHold");
                    // Adds a holding on the server under the lock.
                    lock (standIn.Server.State.Sync)
                    {
                        // A copy of holding 1002.
                        TradeServer.Row added = standIn.Server.State.Table("ReactHoldDetail").First(h => h["HN"] == "1002").Copy();
                        // A new holding number.
                        added["HN"] = "1999";
                        // Silver.
                        added["COI"] = "AG01";
                        // Side 2.
                        added["BS"] = "2";
                        // Seven lots.
                        added["HQ"] = "7";
                        // The current time, formatted.
                        added["UT"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Added to the server's holdings.
                        standIn.Server.State.Table("ReactHoldDetail").Add(added);
                    }
                    // AG01 side 2 before the message.
                    long sold = Held(hold, "AG01", "2");
                    // The trade message makes the window query again.
                    Send(UtilSendMessage.Enum.EDemoMessageType.ETradeEenturst);
                    // Seven more: the added holding's HQ.
                    Pump(() => Held(hold, "AG01", "2") == sold + 7, "trade message");
                    // 交易类指令失败 stops the quote and lock timers.
                    Send(UtilSendMessage.Enum.EDemoMessageType.ETradError);
                    // The quote timer stops after the error message.
                    Assert.False(Field<System.Windows.Forms.Timer>(form, "timerHQ").Enabled);
                }
            });
        }

        private static string Listed(MainForm form)
        {
            // Rows whose TraderType is 现货挂牌 are left out; names are deduplicated and comma-joined,
            // so two 原油 rows give "原油".
            return string.Join(",", Grid(form, "dgvHQ").Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["TraderType"].Value) != "现货挂牌")
                .Select(r => Convert.ToString(r.Cells["CommodityName"].Value)).Distinct());
        }

        /// <summary>Opens UserSet from the toolbar and hands it to answer; other boxes get OK.</summary>
        private static void Settings(MainForm form, Action<Form> answer)
        {
            // Makes sure answer is handed over at most once, however often the handler is entered.
            bool done = false;
            Answering(() => Find<Button>(form, "btnConfig").PerformClick(), For<UserSet>(box =>
            {
                // Only the first UserSet entry.
                if (!done)
                {
                    // After the tick, once the dialog has loaded, so that a box it opens is answered.
                    done = true;
                    // BeginInvoke queues answer on the dialog's own thread instead of running it
                    // inside the handler.
                    box.BeginInvoke(answer, box);
                }
            }, Ok));
        }

        [Fact]
        public void UserSettingsAreSavedAndReadBackAtTheNextStart()
        {
            // The settings file of trader1, deleted in finally.
            string setFile = AppDomain.CurrentDomain.BaseDirectory + "ReactModule/Config/trader1ReactTradeSet.ini";
            try
            {
                // The value given to chkShowDialog, compared after the restart.
                bool showDialog = false;
                // The first window saves the settings.
                RunWindow(standIn, form =>
                {
                    // Favourites: only 原油; the confirmation switch flipped; vertical cards.
                    Settings(form, set =>
                    {
                        // Empties the favourites.
                        Find<Button>(set, "btnAllDelete").PerformClick();
                        // The list of all commodities.
                        ListBox all = Find<ListBox>(set, "lstCommodity");
                        // Selects 原油.
                        all.SelectedIndex = all.Items.IndexOf("原油");
                        // Adds it to the favourites.
                        Find<Button>(set, "btnAdd").PerformClick();
                        // The confirmation switch.
                        CheckBox confirm = Find<CheckBox>(set, "chkShowDialog");
                        // The flipped value, kept for the second window.
                        showDialog = !confirm.Checked;
                        // Writes the flipped value.
                        confirm.Checked = showDialog;
                        // Vertical cards.
                        Find<RadioButton>(set, "rdoVertical").Checked = true;
                        // Saves the settings.
                        Find<Button>(set, "btnSubmit").PerformClick();
                    });
                    // The window keeps only the favourites: one card and the listing rows of 原油
                    // (the pending spot orders, 现货挂牌, are not filtered).
                    Pump(() => Field<System.Collections.Generic.Dictionary<string, ReactTradeView.MyControl.TraderControlLib>>(form, "m_MyTradeCtrl").Keys.SequenceEqual(new[] { "OIL01" })
                        && Listed(form) == "原油", "favourites filter");
                });
                // The second window reads the saved settings back.
                RunWindow(standIn, form =>
                {
                    // Filled in by the dialog handler.
                    string read = null;
                    // Reads UserSet without changing it.
                    Settings(form, set =>
                    {
                        // "favourites|switch|vertical".
                        read = string.Join(",", Find<ListBox>(set, "lstMyCommodity").Items.Cast<object>().Select(Convert.ToString))
                            + "|" + Find<CheckBox>(set, "chkShowDialog").Checked + "|" + Find<RadioButton>(set, "rdoVertical").Checked;
                        // Closed without saving.
                        set.Close();
                    });
                    // E.g. "原油|False|True".
                    Assert.Equal("原油|" + showDialog + "|True", read);
                    // The grid filter is applied again at start.
                    Assert.Equal("原油", Listed(form));
                });
            }
            finally
            {
                // The next start makes the user's settings from the defaults again.
                System.IO.File.Delete(setFile);
            }
        }

        [Fact]
        public void GridMenuOfF5HidesAColumnSavesTheLayoutExportsAndSortsByHeader()
        {
            // The column layout files of the F5 page.
            string items = AppDomain.CurrentDomain.BaseDirectory + "ReactModule/Config/ReactItems/";
            // Both files, rewritten by saving the layout.
            string[] inis = { items + "ReactHoldDetailItemF5.ini", items + "ReactHoldDetaiMemberlItemF5.ini" };
            // Their contents, written back in finally.
            string[] shipped = inis.Select(System.IO.File.ReadAllText).ToArray();
            // A new file name in the temp folder for each run.
            string xls = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ReactViewTests_" + Guid.NewGuid().ToString("N") + ".xls");
            // Kept outside Run so the reopened window can be compared with it.
            int widened = 0;
            try
            {
                // Both windows run in the same Run.
                Run(() =>
                {
                    // The first window changes and saves the layout.
                    using (MainForm form = Open(standIn, "trader1", "111111"))
                    {
                        // The F5 grid.
                        DataGridView detail = Grid(form, "dgvHoldDetailF5");
                        // Shows F5.
                        Press(form, Keys.F5);
                        // At least two rows, so that sorting shows an order.
                        Pump(() => Column(detail, "HoldID").Count >= 2);
                        // The context menu of F5.
                        ContextMenuStrip menu = Field<ContextMenuStrip>(form, "contextMenuStripHoldDetailF5");
                        // Menu items are found by their resource text, which Single needs to be
                        // unique.
                        Func<string, ToolStripMenuItem> item = key => menu.Items.OfType<ToolStripMenuItem>()
                            .Single(i => i.Text == ReactTradeView.Library.ReaderResourceObject.GetResourceString(key));
                        // 显示项 → 开仓时间 unticked hides the column; 保存列宽 writes the layout.
                        ToolStripMenuItem openTime = (ToolStripMenuItem)item("ShowItems").DropDownItems["OpenTime"];
                        // Unticks 开仓时间.
                        openTime.PerformClick();
                        // The item is unticked.
                        Assert.False(openTime.Checked);
                        // The column is hidden.
                        Assert.False(detail.Columns["OpenTime"].Visible);
                        // A column widened by hand keeps its width.
                        detail.Columns["HoldID"].Width += 150;
                        // The widened width, compared after the restart.
                        widened = detail.Columns["HoldID"].Width;
                        // Writes the layout to the ini files.
                        item("SavePlotItem").PerformClick();
                        // 数据导出 → 导出为Excel: the save dialog gets the path, the result box is closed.
                        var boxes = Answering(() => item("DataExport").DropDownItems["XLS"].PerformClick(), box => SaveAs(box, xls));
                        // The result box of the export.
                        Assert.Contains(boxes, b => b.Contains("导出完毕"));
                        // The file is not empty.
                        Assert.True(new System.IO.FileInfo(xls).Length > 0);
                        // A click on the 合同号 header sorts the rows, a second click the other way round.
                        MouseDown(form, "dgvHoldDetailF5_ColumnHeaderMouseClick", detail.Columns["HoldID"].Index, -1, MouseButtons.Left);
                        // HoldIDs as numbers, so that the order is numeric.
                        var first = Column(detail, "HoldID").Select(long.Parse).ToList();
                        // A second click on the same header.
                        MouseDown(form, "dgvHoldDetailF5_ColumnHeaderMouseClick", detail.Columns["HoldID"].Index, -1, MouseButtons.Left);
                        // The order after that click.
                        var second = Column(detail, "HoldID").Select(long.Parse).ToList();
                        // The first click sorts, whichever direction it picks.
                        Assert.True(first.SequenceEqual(first.OrderBy(h => h)) || first.SequenceEqual(first.OrderByDescending(h => h)));
                        // The second click reverses the first order.
                        Assert.Equal(Enumerable.Reverse(first), second);
                    }
                    // The next start reads the saved layout.
                    using (MainForm form = Open(standIn, "trader1", "111111"))
                    {
                        // The hidden column stays hidden.
                        Assert.False(Grid(form, "dgvHoldDetailF5").Columns["OpenTime"].Visible);
                        // At least the saved width.
                        Assert.True(Grid(form, "dgvHoldDetailF5").Columns["HoldID"].Width >= widened);
                    }
                });
            }
            finally
            {
                // Each file gets back its shipped content.
                for (int i = 0; i < inis.Length; i++)
                {
                    // In the order the files were read.
                    System.IO.File.WriteAllText(inis[i], shipped[i]);
                }
                // Removes the export.
                System.IO.File.Delete(xls);
            }
        }
    }

    /// <summary>Delivery of a holding: on its own stand-in, as it takes the whole holding 1001.</summary>
    public class DeliveryTests : IClassFixture<ReactStandIn>
    {
        /// <summary>
        /// A fixture of its own, so the holding this class consumes is not missing from
        /// ActionTests.
        /// </summary>
        private readonly ReactStandIn standIn;

        /// <summary>
        /// Receives the fixture from xunit.
        /// </summary>
        public DeliveryTests(ReactStandIn standIn)
        {
            // Kept for each test.
            this.standIn = standIn;
        }

        [Fact]
        public void AppliesForDeliveryOfAHoldingFromF5()
        {
            RunWindow(standIn, form =>
            {
                // The applications of F9.
                DataGridView apply = Tab(form, Keys.F9, "dgvDeliveryApply");
                // Before the application.
                int before = apply.Rows.Count;
                // Parses a label, as Figure does.
                Func<string, double> figure = name => double.Parse(Find<Label>(form, name).Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                // The F7 page of funds.
                Press(form, Keys.F7);
                // F7 loaded for trader1, with margin occupied.
                Pump(() => Find<Label>(form, "labFirmIDFlagValue").Text == "trader1" && figure("OccupyMarginText") > 0, "F7");
                // Both figures before the application.
                double occupied = figure("OccupyMarginText"), delivering = figure("DeliveryMarginText");
                // The F5 grid.
                DataGridView detail = Grid(form, "dgvHoldDetailF5");
                // Shows F5.
                Press(form, Keys.F5);
                // 1001 must be listed.
                Pump(() => Column(detail, "HoldID").Contains("1001"));
                // The bought silver 1001: a buyer names no bills; the confirmation and result boxes get OK.
                MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, Column(detail, "HoldID").IndexOf("1001"), MouseButtons.Right);
                // Each entry of the apply form clicks apply once it is enabled.
                var boxes = Answering(() => Field<ToolStripMenuItem>(form, "tsmDeliveryApplyF5").PerformClick(), For<ReactTradeView.Delivery.DeliveryApplyForm>(box =>
                {
                    // The apply button.
                    Button applyButton = Find<Button>(box, "btnApply");
                    // Enabled once the form is ready.
                    if (applyButton.Enabled)
                    {
                        // Applies.
                        ClickAfterTick(box, applyButton);
                    }
                }, Ok));
                // The result box.
                Assert.Contains(boxes, b => b.Contains("交收申请成功"));
                // The whole holding is applied for: it leaves F5, and F9 lists the application.
                Pump(() => !Column(detail, "HoldID").Contains("1001"), "holding gone");
                // Shows F9.
                Press(form, Keys.F9);
                // One application more.
                Pump(() => apply.Rows.Count == before + 1, "application listed");
                // 货款 = 10 × 4000 × contract unit 1; 保证金 = the holding's margin of the 10 lots.
                DataGridViewRow applied = apply.Rows[Column(apply, "HoldID").IndexOf("1001")];
                // 10 × 4000 × 1.
                Assert.Equal(40000, Convert.ToDouble(applied.Cells["Loan"].Value));
                // The margin of the 10 lots.
                Assert.Equal(4000, Convert.ToDouble(applied.Cells["DeliveryMargin"].Value));
                // F7: the application's margin leaves 占用保证金 for 交收保证金.
                Press(form, Keys.F7);
                // The 4000 moves from occupied to delivery margin: 10000 occupied becomes 6000;
                // compared exactly.
                Pump(() => figure("DeliveryMarginText") == delivering + 4000 && figure("OccupyMarginText") == occupied - 4000, "F7 after the application");
                // F2's hold details are queried again, though F2 is not shown, and F6 sums them.
                DataGridView hold = Grid(form, "dgvHold");
                // F2's details, refreshed even though F2 is not shown.
                DataGridView detailF2 = Grid(form, "dgvHoldDetailF2");
                // Sums a grid's floating P/L.
                Func<DataGridView, double> floating = grid => Column(grid, "FloatingPL").Sum(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                // Shows F6.
                Press(form, Keys.F6);
                // 1001 has left F2, F6 has rows, and both totals agree within 0.01.
                Pump(() => !Column(detailF2, "HoldID").Contains("1001") && hold.Rows.Count > 0 && Math.Abs(floating(hold) - floating(detailF2)) < 0.01, "F6 after the application");
            });
        }

        [Fact]
        public void SellSideApplicationsNameTheirBillsAndAreListedInF9()
        {
            // The bill is added under the lock.
            lock (standIn.Server.State.Sync)
            {
                // A third silver bill of 2, so that a listing can be delivered with two bills.
                TradeServer.Row bill = standIn.Server.State.Table("ReactBill").First(b => b["BII"] == "5002").Copy();
                // A new bill number.
                bill["BII"] = "5004";
                // Quantity 2.
                bill["BQ"] = "2";
                // Added to the server's bills.
                standIn.Server.State.Table("ReactBill").Add(bill);
            }
            RunWindow(standIn, form =>
            {
                // The F9 applications.
                DataGridView apply = Tab(form, Keys.F9, "dgvDeliveryApply");
                // Before both applications.
                int before = apply.Rows.Count;
                // 交收申请 of the sold silver 1003 (4) from F5, with bill 5001 (4).
                DataGridView detail = Grid(form, "dgvHoldDetailF5");
                // Shows F5.
                Press(form, Keys.F5);
                // 1003 must be listed.
                Pump(() => Column(detail, "HoldID").Contains("1003"));
                // Picks 1003.
                MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, Column(detail, "HoldID").IndexOf("1003"), MouseButtons.Right);
                // Bill 5001 is ticked once the bills are listed.
                var boxes = Answering(() => Field<ToolStripMenuItem>(form, "tsmDeliveryApplyF5").PerformClick(),
                    For<ReactTradeView.Delivery.DeliveryApplyForm>(box => TickBills(box, "btnApply", "5001"), Ok));
                // 摘牌交收 of 8 from a listing row that sells, with bills 5002 (6) and 5004 (2).
                DataGridView hq = Grid(form, "dgvHQ");
                // A listing row (non-empty DaySurplusNum) whose side text is the HQBuySell2
                // resource.
                int row = hq.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => Convert.ToString(r.Cells["DaySurplusNum"].Value) != ""
                    && Convert.ToString(r.Cells["HQBuySell"].Value) == ReactTradeView.Library.ReaderResourceObject.GetResourceString("HQBuySell2"));
                // Picks that row.
                MouseDown(form, "dgvHQ_CellMouseDown", 0, row, MouseButtons.Right);
                // The bill list shown before the quantity changes.
                object listed = null;
                // AddRange joins both dialogs' boxes into one list for the count below.
                boxes.AddRange(Answering(() => Field<ToolStripMenuItem>(form, "tsmDelistDelivery").PerformClick(), For<DelistDelivery>(box =>
                {
                    // The quantity box.
                    NumericUpDown quantity = Find<NumericUpDown>(box, "numericUpDownQty");
                    // Until the quantity is 8, the current list is remembered and the quantity
                    // changed.
                    if (quantity.Value != 8)
                    {
                        // A new quantity queries the bills again: they are ticked once the new list is shown.
                        listed = Grid(box, "dgvDeliveryBill").DataSource;
                        // The change queries the bills again.
                        quantity.Value = 8;
                    }
                    else if (Grid(box, "dgvDeliveryBill").DataSource != listed)
                    {
                        // Once a new list is shown, ticks 5002 and 5004: 6 + 2 = 8.
                        TickBills(box, "btnDelivery", "5002", "5004");
                    }
                }, Ok)));
                // Exactly two results: one for each application.
                Assert.Equal(2, boxes.Count(b => b.Contains("交收申请成功")));
                // Shows F9.
                Press(form, Keys.F9);
                // Two applications more.
                Pump(() => apply.Rows.Count == before + 2, "applications listed");
            });
        }

        /// <summary>Once the dialog lists the bills: ticks the named ones and clicks its button.</summary>
        private static void TickBills(Form box, string button, params string[] bills)
        {
            // The bill grid.
            DataGridView grid = Grid(box, "dgvDeliveryBill");
            // The button clicked when the bills are ticked.
            Button click = Find<Button>(box, button);
            // Does nothing until the button is enabled and bills are listed.
            if (!click.Enabled || grid.Rows.Count == 0)
            {
                // A later entry tries again.
                return;
            }
            // Rows whose BillID is named.
            foreach (DataGridViewRow bill in grid.Rows.Cast<DataGridViewRow>().Where(r => bills.Contains(Convert.ToString(r.Cells["BillID"].Value))))
            {
                // Ticks the first cell of each named bill.
                bill.Cells[0].Value = true;
            }
            // Submits.
            ClickAfterTick(box, click);
        }

        [Fact]
        public void ListingDetailFromTheQuoteGridShowsTheListing()
        {
            RunWindow(standIn, form =>
            {
                // The quote grid.
                DataGridView hq = Grid(form, "dgvHQ");
                // Waits for rows.
                Pump(() => hq.Rows.Count > 0);
                // Row 0's values, compared with the dialog below.
                DataGridViewRow listing = hq.Rows[0];
                // Picks row 0.
                MouseDown(form, "dgvHQ_CellMouseDown", 0, 0, MouseButtons.Right);
                // Every box is closed and recorded.
                var boxes = Answering(() => Field<ToolStripMenuItem>(form, "tsmDelistDetail").PerformClick(), Close);
                // The columns that must show in the box.
                string[] shown = { "GuaPaiID", "CommodityName", "SurplusNum" };
                // The recorded box texts are split on '|' and each value must be one of the
                // pieces.
                Assert.Contains(boxes, b => shown.All(c => b.Split('|').Contains(Convert.ToString(listing.Cells[c].Value))));
                // 最后交易日 and the late-fee steps (lower bound first) of the silver.
                Assert.Contains(boxes, b => b.Split('|').Contains("2026-12-31") && b.Split('|').Contains("1至5天") && b.Split('|').Contains("固定金额"));
            });
        }

        [Fact]
        public void DelistDeliveryFromTheQuoteGrid()
        {
            RunWindow(standIn, form =>
            {
                // The F9 applications.
                DataGridView apply = Tab(form, Keys.F9, "dgvDeliveryApply");
                // Before the delist.
                int before = apply.Rows.Count;
                // A listing row of the quote grid that buys (a buyer names no bills).
                DataGridView hq = Grid(form, "dgvHQ");
                // A listing row whose side text is the HQBuySell1 resource.
                int row = hq.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => Convert.ToString(r.Cells["DaySurplusNum"].Value) != ""
                    && Convert.ToString(r.Cells["HQBuySell"].Value) == ReactTradeView.Library.ReaderResourceObject.GetResourceString("HQBuySell1"));
                // FindIndex gives -1 if there is no such row.
                Assert.True(row >= 0);
                // Picks that row.
                MouseDown(form, "dgvHQ_CellMouseDown", 0, row, MouseButtons.Right);
                // Quantity 1 once the button is enabled.
                var boxes = Answering(() => Field<ToolStripMenuItem>(form, "tsmDelistDelivery").PerformClick(), For<DelistDelivery>(box =>
                {
                    // The delivery button.
                    Button delivery = Find<Button>(box, "btnDelivery");
                    // Enabled once the form is ready.
                    if (delivery.Enabled)
                    {
                        // One lot.
                        Find<NumericUpDown>(box, "numericUpDownQty").Value = 1;
                        // Submits.
                        ClickAfterTick(box, delivery);
                    }
                }, Ok));
                // The result box.
                Assert.Contains(boxes, b => b.Contains("交收申请成功"));
                // Shows F9.
                Press(form, Keys.F9);
                // One application more.
                Pump(() => apply.Rows.Count == before + 1, "application listed");
            });
        }
    }
}
