using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReactTradeView;
using ReactTradeView.Library;
using Xunit;
using static ReactViewTests.ReactWindow;
using static TestShared.WindowHarness;

namespace ReactViewTests
{
    /// <summary>The trading window opened through Program's start against the stand-in.</summary>
    public class MainFormTests : IClassFixture<ReactStandIn>
    {
        private readonly ReactStandIn standIn;

        public MainFormTests(ReactStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void OpensForTraderAndMember_QuotesFillAndRefresh()
        {
            // Both windows open in turn inside one Run; the using blocks close the trader's window
            // before the member's opens.
            Run(() =>
            {
                using (MainForm form = Open(standIn, "trader1", "111111"))
                {
                    DataGridView hq = Grid(form, "dgvHQ");
                    // Distinct, since the check is on which commodities show, not on how many rows
                    // each takes.
                    Assert.Equal(new[] { "白银", "原油" }, Column(hq, "CommodityName").Distinct());
                    // The card panel holds two controls, matching the two commodities in the quote
                    // grid.
                    Assert.Equal(2, Find<Panel>(form, "pnlReactCard").Controls.Count);
                    // The server moves silver's buy price; the quote timer's next refresh shows it.
                    lock (standIn.Server.State.Sync)
                    {
                        // The server's rows use short column names: C holds the commodity ID and B
                        // the buy price that the grid's BuyPrice column shows.
                        standIn.Server.State.Table("ReactQuote").Single(q => q["C"] == "AG01")["B"] = "4066";
                    }
                    // Pump keeps the message loop running so the quote timer can fire and the grid
                    // can update; it fails after its timeout.
                    Pump(() => hq.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["CommodityName"].Value) == "白银"
                        && Convert.ToString(r.Cells["BuyPrice"].Value) == "4066"));
                }
                using (MainForm form = Open(standIn, "member1", "333333"))
                {
                    // A member sees the customer-holding and member-fund grids instead of the limit
                    // orders, and has no delivery-application tab.
                    Pump(() => Grid(form, "dgvCustomerHold").Rows.Count > 0 && Grid(form, "dgvMemberFund").Rows.Count > 0);
                    Assert.Equal(new[] { "白银" }, Column(Grid(form, "dgvCustomerHold"), "CommodityName"));
                    Assert.Equal(new[] { "白银" }, Column(Grid(form, "dgvMemberFund"), "CommodityName"));
                    // Eight tabs for a member; for the trader, F10 selects index 8, so a trader
                    // has at least nine.
                    Assert.Equal(8, Find<TabControl>(form, "tabControlEx1").TabPages.Count);
                    Pump(() => Grid(form, "dgvHoldDetailF2").Rows.Count > 0);
                    // Holding 1101 belongs to member1, as in the service query tests.
                    Assert.Equal(new[] { "1101" }, Column(Grid(form, "dgvHoldDetailF2"), "HoldID"));
                }
            });
        }

        [Fact]
        public void HotKeysSwitchTabsAndEachTabShowsTheUsersRows()
        {
            // One alert of trader1, written the way the alert dialog writes it (for the logged-on user).
            standIn.Logon("", "trader1", "111111");
            // Deleting first makes CreateFile start from an empty file, so the grid shows exactly
            // this one alert.
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ReactModule/Config/trader1alert.xml");
            XmlFileHandle alerts = new XmlFileHandle();
            alerts.CreateFile("ReactModule/Config/trader1alert.xml");
            // The row's AlertOption is the commodity ID AG01; the alert grid shows the commodity
            // name in that column instead.
            alerts.WriteXmlData(new[] { "AlertType", "AlertOption", "AlertCondition", "AlertThreshold", "AlertMode", "SYDZ", "TriggedTime", "AlertValidPeriod", "IsValid", "LimitPeriod", "RepeatCount" },
                new[] { "0", "AG01", "0", "5000", "01", "", "", "00:00:00--23:59:59", "Y", "0", "1" });
            RunWindow(standIn, form =>
            {
                TabControl tabs = Find<TabControl>(form, "tabControlEx1");
                // Wait for the count to reach three, not just for any row, before checking the
                // order, which here is highest HoldID first.
                Pump(() => Column(Grid(form, "dgvHoldDetailF2"), "HoldID").Count == 3);
                Assert.Equal(new[] { "1003", "1002", "1001" }, Column(Grid(form, "dgvHoldDetailF2"), "HoldID"));
                Pump(() => Grid(form, "dgvOrderF2").Rows.Count > 0);
                Assert.Equal(new[] { "2002" }, Column(Grid(form, "dgvOrderF2"), "OrderNo"));

                // Each hot key from F3 to F10 selects tab 1 to 8 in turn, and F2 goes back to tab
                // 0.
                Show(form, Keys.F3, 1, () => Column(Grid(form, "dgvOrderF3"), "OrderNo").Count == 2);
                Assert.Equal(new[] { "2002", "2001" }, Column(Grid(form, "dgvOrderF3"), "OrderNo"));
                Show(form, Keys.F4, 2, () => Grid(form, "dgvTradeF4").Rows.Count > 0);
                Assert.Equal(new[] { "3001" }, Column(Grid(form, "dgvTradeF4"), "TradeNo"));
                Show(form, Keys.F5, 3, () => Grid(form, "dgvHoldDetailF5").Rows.Count > 0);
                Assert.Equal(new[] { "1003", "1002", "1001" }, Column(Grid(form, "dgvHoldDetailF5"), "HoldID"));
                Show(form, Keys.F6, 4, () => Grid(form, "dgvHold").Rows.Count > 0);
                // Both sides are sorted ordinally so the check does not rest on row order; AG01
                // appears twice, once for each side it is held on.
                Assert.Equal(new[] { "白银", "白银", "原油" }.OrderBy(n => n, StringComparer.Ordinal), Column(Grid(form, "dgvHold"), "CommodityName").OrderBy(n => n, StringComparer.Ordinal));
                // The account tab shows the firm ID, so waiting for trader1 means the account
                // reply has arrived.
                Show(form, Keys.F7, 5, () => Find<Label>(form, "labFirmIDFlagValue").Text == "trader1");
                Show(form, Keys.F8, 6, () => Find<Label>(form, "labCommodityFlagIDValue").Text.Length > 0);
                Assert.Equal("AG01", Find<Label>(form, "labCommodityFlagIDValue").Text);
                Show(form, Keys.F9, 7, () => Grid(form, "dgvDeliveryApply").Rows.Count > 0);
                Assert.Equal(new[] { "100000" }, Column(Grid(form, "dgvDeliveryApply"), "ApplyID"));
                Show(form, Keys.F10, 8, () => Grid(form, "dgvAlertInfo").Rows.Count > 0);
                Assert.Equal(new[] { "白银" }, Column(Grid(form, "dgvAlertInfo"), "AlertOption"));
                // Back to the first tab, whose rows were already checked, so there is nothing to
                // wait for.
                Show(form, Keys.F2, 0, () => true);
                // Other keys go on to the focused control: the window leaves ↓ to the quote grid.
                DataGridView quotes = Grid(form, "dgvHQ");
                quotes.Focus();
                // 0x0100 is WM_KEYDOWN; false from PreProcessMessage means the window did not
                // consume the arrow key.
                Message down = Message.Create(quotes.Handle, 0x0100, (IntPtr)Keys.Down, IntPtr.Zero);
                Assert.False(quotes.PreProcessMessage(ref down));
            });
        }

        [Fact]
        public void TopFloatingPLIsTheSumOfTheHoldDetails()
        {
            RunWindow(standIn, form =>
            {
                DataGridView detail = Grid(form, "dgvHoldDetailF2");
                Pump(() => Column(detail, "HoldID").Count == 3);
                // The column's cell texts are parsed with the invariant culture and summed afresh
                // on each call, so the sum follows the grid as it refreshes.
                Func<double> sum = () => Column(detail, "FloatingPL").Sum(v => double.Parse(v, CultureInfo.InvariantCulture));
                // A nonzero sum shows the holdings carry a floating P/L before the price moves.
                Assert.NotEqual(0, sum());
                // The account reply writes this label too; the next quote refresh writes it from the holds.
                lock (standIn.Server.State.Sync)
                {
                    // Moving AG01's buy price changes the floating P/L, so the label only matches
                    // the sum once a quote refresh has rewritten it from the holds.
                    standIn.Server.State.Table("ReactQuote").Single(q => q["C"] == "AG01")["B"] = "4048";
                }
                // NumberStyles.Any lets the label's text carry group separators or a sign.
                Pump(() => double.Parse(Find<Label>(form, "labCurDayFLValue").Text, NumberStyles.Any, CultureInfo.InvariantCulture) == sum());
            });
        }

        /// <summary>Presses the hot key, checks the tab it selects and waits for the tab's rows.</summary>
        private static void Show(MainForm form, Keys key, int tab, Func<bool> filled)
        {
            Press(form, key);
            // Press goes through PreProcessMessage synchronously, so the tab has already switched
            // when it is checked; only the rows need the wait.
            Assert.Equal(tab, Find<TabControl>(form, "tabControlEx1").SelectedIndex);
            // The key's name labels the failure if the rows never arrive.
            Pump(filled, key.ToString());
        }
    }
}
