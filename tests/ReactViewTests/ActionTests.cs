using System;
using System.Linq;
using System.Windows.Forms;
using ReactTradeView;
using ReactTradeView.DialogForm;
using SYSCommon.VO.CommonVO;
using Xunit;
using static ReactViewTests.ReactWindow;

namespace ReactViewTests
{
    /// <summary>Trading actions of the window against the stand-in (issue 9); each changes the server's state.</summary>
    public class ActionTests : IClassFixture<ReactStandIn>
    {
        private readonly ReactStandIn standIn;

        public ActionTests(ReactStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void Job1_OpenOrderOpensANewPosition()
        {
            Run(() =>
            {
                using (MainForm form = Open(standIn, "trader1", "111111"))
                {
                    DataGridView detail = Grid(form, "dgvHoldDetailF2");
                    Pump(() => Column(detail, "HoldID").Count >= 3 && Find<Label>(form, "labCurrentCapitalValue").Text != "0.00");
                    int before = Column(detail, "HoldID").Count;
                    Answering(() => Find<Button>(form, "btnOpenWarehouse").PerformClick(), box =>
                    {
                        OpenOrder order = box as OpenOrder;
                        if (order == null)
                        {
                            box.Close();
                            return;
                        }
                        ComboBox commodity = Find<ComboBox>(order, "cboCommodity");
                        commodity.SelectedIndex = commodity.Items.Cast<CBListItemVO>().ToList().FindIndex(i => i.Key == "OIL01");
                        Find<RadioButton>(order, "rdoButtonSell").Checked = true;
                        Find<NumericUpDown>(order, "nudUpDownQty").Value = 3;
                        Find<CheckBox>(order, "chkBoxConfirm").Checked = false;
                        Find<Button>(order, "btnSubmit").PerformClick();
                    });
                    // The new holding (sold at the sell quote) shows in F2 after the forced refresh.
                    Pump(() => Column(detail, "HoldID").Count == before + 1);
                    Assert.Equal("卖出", Convert.ToString(detail.Rows[0].Cells["BuySellText"].Value));
                    Assert.Equal("3", Convert.ToString(detail.Rows[0].Cells["CurHoldQuantity"].Value));
                }
            });
        }

        [Fact]
        public void Job2_MarketDelistFromTheQuoteGrid()
        {
            Run(() =>
            {
                using (MainForm form = Open(standIn, "trader1", "111111"))
                {
                    DataGridView trades = Grid(form, "dgvTradeF4");
                    Press(form, Keys.F4);
                    Pump(() => trades.Rows.Count > 0);
                    int before = Column(trades, "TradeNo").Count;
                    // Right-click on the buy price of the first quote row (silver, 即期), then 市价摘牌单:
                    // taking the buy quote sells.
                    MouseDown(form, "dgvHQ_CellMouseDown", 3, 0, MouseButtons.Right);
                    Answering(() => Field<ToolStripMenuItem>(form, "tsmSJOpenWarehouseHQ").PerformClick(), box =>
                    {
                        DelistForm delist = box as DelistForm;
                        if (delist == null)
                        {
                            box.Close();
                            return;
                        }
                        Assert.Equal("卖出", Find<TextBox>(delist, "txtBuySell").Text);
                        Find<NumericUpDown>(delist, "nudUpDownQty").Value = 2;
                        Find<CheckBox>(delist, "chkBoxConfirm").Checked = false;
                        Find<Button>(delist, "btnSubmit").PerformClick();
                    });
                    Pump(() => Column(trades, "TradeNo").Count == before + 1);
                }
            });
        }

        [Fact]
        public void Job3_MarketCloseOfOneHoldingFromF5()
        {
            Run(() =>
            {
                using (MainForm form = Open(standIn, "trader1", "111111"))
                {
                    DataGridView detail = Grid(form, "dgvHoldDetailF5");
                    Press(form, Keys.F5);
                    Pump(() => Column(detail, "HoldID").Contains("1001") && Find<Label>(form, "labCurrentCapitalValue").Text != "0.00");
                    int row = Column(detail, "HoldID").IndexOf("1001");
                    Assert.Equal("10", Convert.ToString(detail.Rows[row].Cells["CurHoldQuantity"].Value));
                    MouseDown(form, "dgvHoldDetailF5_CellMouseDown", 0, row, MouseButtons.Right);
                    var boxes = Answering(() =>
                    {
                        Field<ToolStripMenuItem>(form, "tsmSJCloseWarehouseF5").PerformClick();
                    }, box =>
                    {
                        CloseOrder close = box as CloseOrder;
                        if (close == null)
                        {
                            box.DialogResult = DialogResult.OK;
                            return;
                        }
                        if (Find<Button>(close, "btnSubmit").Enabled)
                        {
                            Find<NumericUpDown>(close, "nudUpDownQty").Value = 4;
                            Find<CheckBox>(close, "chkBoxConfirm").Checked = false;
                            Find<Button>(close, "btnSubmit").PerformClick();
                        }
                    });
                    Assert.Contains(boxes, b => b.Contains("操作成功"));
                    // The overview (F2) queries the holdings again: 4 of the 10 are closed.
                    DataGridView overview = Grid(form, "dgvHoldDetailF2");
                    Press(form, Keys.F2);
                    Pump(() => Column(overview, "HoldID").Contains("1001")
                        && Convert.ToString(overview.Rows[Column(overview, "HoldID").IndexOf("1001")].Cells["CurHoldQuantity"].Value) == "6");
                }
            });
        }

        [Fact]
        public void Job5_WithdrawsTheLimitOrderFromF2()
        {
            Run(() =>
            {
                using (MainForm form = Open(standIn, "trader1", "111111"))
                {
                    DataGridView orders = Grid(form, "dgvOrderF2");
                    Pump(() => orders.Rows.Count == 1);
                    MouseDown(form, "dgvOrderF2_CellMouseDown", 0, 0, MouseButtons.Right);
                    // The confirmation, then the result box; after OK the order list is queried again.
                    var boxes = Answering(() =>
                    {
                        Field<ToolStripMenuItem>(form, "tsmWithDrawOrderF2").PerformClick();
                        Pump(() => orders.Rows.Count == 0);
                    }, box => box.DialogResult = DialogResult.OK);
                    Assert.Contains(boxes, b => b.Contains("确定撤销指价单吗"));
                    Assert.Contains(boxes, b => b.Contains("撤销委托操作成功"));
                }
            });
        }
    }
}
