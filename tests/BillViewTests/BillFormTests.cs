/*
 * Drives the warehouse-receipt window BillForm on the UI thread through WindowHarness.Run. The
 * tests find controls by name, click them and pump messages until each asynchronous query has
 * filled its grid. A paging grid shows it is filled by enabling its btnFirst button again, and
 * ClickAndFill, OpenTab and ExpectSubTabs wait for that. Answering answers the modal boxes and
 * save dialogs and returns their texts for asserting. A small Form registered as the principal
 * window records the messages BillForm sends it. The grid-menu test rewrites the shipped .ini
 * layout file and restores it in finally, so later tests see the shipped layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;
using Xunit;
using static BillViewTests.BillWindow;
using static TestShared.WindowHarness;

namespace BillViewTests
{
    /// <summary>The jobs of the warehouse-receipt window, driven through BillForm against the stand-in.</summary>
    public class BillFormTests : IClassFixture<BillStandIn>
    {
        /// <summary>
        /// Takes the fixture only so that xUnit builds it, which logs trader1 on and makes the
        /// program folder the current directory before any window opens.
        /// </summary>
        public BillFormTests(BillStandIn standIn)
        {
        }

        /// <summary>Stands in for the main window that BillForm reports the server clock to.</summary>
        private class PrincipalForm : Form
        {
            /// <summary>
            /// Each entry is the message number and its MessageContent joined by a colon, in
            /// arrival order.
            /// </summary>
            public readonly List<string> Received = new List<string>();

            /// <summary>
            /// For the two message numbers BillForm sends, this reads the MessageInfoVO marshalled
            /// in LParam, records it and returns without the default handling; every other message
            /// goes on to the base DefWndProc.
            /// </summary>
            protected override void DefWndProc(ref Message m)
            {
                if (m.Msg == 1030 || m.Msg == 1031)
                {
                    MessageInfoVO info = (MessageInfoVO)m.GetLParam(typeof(MessageInfoVO));
                    Received.Add(m.Msg + ":" + info.MessageContent);
                    return;
                }
                base.DefWndProc(ref m);
            }
        }

        [Fact]
        public void OpensLoggedOnAndReportsServerClockEvery5s()
        {
            Run(() =>
            {
                using (PrincipalForm principal = new PrincipalForm())
                {
                    principal.Show();
                    // Registered before Open, so the messages BillForm sends from its start are
                    // addressed to this form's handle.
                    UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(EFormName.PrincipalForm, principal.Handle);
                    // The open time lets the test check that the clock report arrives about 5 s
                    // later, at no less than 4.5 s.
                    DateTime opened = DateTime.Now;
                    using (BillView.BillForm form = Open())
                    {
                        // The first tab lists trader1's unregistered receipts, so the session is live.
                        Assert.Equal(new[] { "1001", "1002", "1003" }, Column(Grid(form, "dgvUnRegisterBill"), "BillID"));
                        Assert.Equal("未注册仓单", Find<Button>(form, "UnRegisterBill").Text);
                        // Pumps until two messages have arrived: first 1030 with content true,
                        // then 1031 carrying the date and time in the pattern below. Pump fails
                        // after 10 s.
                        Pump(() => principal.Received.Count >= 2);
                        Assert.True((DateTime.Now - opened).TotalSeconds >= 4.5);
                        Assert.Equal("1030:true", principal.Received[0]);
                        Assert.Matches(@"^1031:\d{4}年\d{2}月\d{2}日;\d{2}:\d{2}:\d{2}$", principal.Received[1]);
                    }
                }
            });
        }

        [Fact]
        public void EachTabAndSubTabListsItsReceiptsWithPaging()
        {
            Run(() =>
            {
                using (BillView.BillForm form = Open())
                {
                    // 未注册仓单, two per page: page 1, page 2, then past the last page.
                    MyDataGridViewPage unRegister = Find<MyDataGridViewPage>(form, "dgvUnRegisterBill");
                    // Two per page over three receipts gives PageCount 2; the size is set before
                    // the click so the refilled grid uses it.
                    unRegister.NumPerPage = 2;
                    ClickAndFill(Find<Button>(form, "UnRegisterBill"), unRegister);
                    Assert.Equal(new[] { "1001", "1002" }, Column(unRegister.dgvDefine, "BillID"));
                    Assert.Equal(2, unRegister.PageCount);
                    ClickAndFill(Find<Button>(unRegister, "btnNext"), unRegister);
                    Assert.Equal(new[] { "1003" }, Column(unRegister.dgvDefine, "BillID"));
                    // Clicking Next on the last page opens exactly one box, which Close dismisses,
                    // and PageIndex stays at 2.
                    List<string> boxes = Answering(() => Find<Button>(unRegister, "btnNext").PerformClick(), Close);
                    Assert.Contains("已经是最后一页", boxes.Single());
                    Assert.Equal(2, unRegister.PageIndex);

                    // 仓单申请列表: 立即搜索 with a BillID, then 重置.
                    MyDataGridViewPage apply = OpenTab(form, "RegisterBillApply", "dgvRegisterBillApply");
                    Assert.Equal(new[] { "1004", "1005", "1011", "1012" }, Column(apply.dgvDefine, "BillID"));
                    Assert.Equal("标准仓单", Column(apply.dgvDefine, "BillStyle")[3]);
                    // Typing a BillID and searching narrows the list to that receipt; Reset then
                    // empties the box and brings back all four rows.
                    Find<TextBox>(form, "txtBillID").Text = "1011";
                    ClickAndFill(Find<Button>(form, "btnQuery"), apply);
                    Assert.Equal(new[] { "1011" }, Column(apply.dgvDefine, "BillID"));
                    ClickAndFill(Find<Button>(form, "btnReset"), apply);
                    Assert.Equal("", Find<TextBox>(form, "txtBillID").Text);
                    Assert.Equal(4, apply.dgvDefine.Rows.Count);

                    // 注册仓单: one sub-tab per receipt state.
                    ExpectSubTabs(form, "RegisterBill", "tabRegisterBill", new Dictionary<string, string[]>
                    {
                        { "AvailableBill", new[] { "1011", "1012", "1013", "1014", "1015", "1016" } },
                        { "TrusteeshipBill", new[] { "1021" } },
                        { "FinancingBill", new[] { "1031", "1032" } },
                        { "SellBill", new[] { "1041" } },
                        { "DeliveryBill", new[] { "1051" } },
                        { "StorageBill", new[] { "1061" } },
                        { "FrozenBill", new[] { "1071" } },
                        { "GageDeliveryBill", new[] { "1081" } },
                    }, "BillID");
                    // 拆单管理: one sub-tab per split state.
                    ExpectSubTabs(form, "SplitBill", "tabSplitBill", new Dictionary<string, string[]>
                    {
                        { "AlreadySplitBill", new[] { "1015" } },
                        { "SplitBillApply", new[] { "1013" } },
                        { "SplitBillFailue", new[] { "1012" } },
                    }, "BillID");

                    // The out-warehouse application grid shows OutBillType as text, one value per
                    // application, in ID order.
                    MyDataGridViewPage outApply = OpenTab(form, "OutBillApply", "dgvOutBillApply");
                    Assert.Equal(new[] { "299999", "300000", "300001" }, Column(outApply.dgvDefine, "OutBillApplyID"));
                    Assert.Equal(new[] { "自提", "配送", "自提" }, Column(outApply.dgvDefine, "OutBillType"));

                    // The already-out tab lists the same two receipts, 1101 and 1102, that
                    // OutBillQueryService returns.
                    MyDataGridViewPage alreadOut = OpenTab(form, "AlreadOutBill", "dgvAlreadOutBill");
                    Assert.Equal(new[] { "1101", "1102" }, Column(alreadOut.dgvDefine, "BillID"));
                }
            });
        }

        [Fact]
        public void GridMenuHidesColumnSavesWidthsAndExportsShownRowsToXls()
        {
            // This grid's column layout lives in this .ini under the program folder; the shipped
            // text is kept first and written back in finally, because the test changes it.
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BillModule/Config/BillItems/UnRegisterBill.ini");
            string shipped = File.ReadAllText(ini);
            // A unique temp path, so parallel or repeated runs cannot collide; it is deleted in
            // finally.
            string xls = Path.Combine(Path.GetTempPath(), "BillViewTests_" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                Run(() =>
                {
                    using (BillView.BillForm form = Open())
                    {
                        DataGridView grid = Grid(form, "dgvUnRegisterBill");
                        ContextMenuStrip menu = grid.ContextMenuStrip;
                        Assert.Equal(new[] { "显示项", "保存列宽", "数据导出" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                        // Clicking WarehouseID in the first item's drop-down unticks it and hides
                        // the column; the second item then saves the widths, including BreedName
                        // at 155.
                        ToolStripMenuItem warehouse = (ToolStripMenuItem)((ToolStripMenuItem)menu.Items[0]).DropDownItems["WarehouseID"];
                        warehouse.PerformClick();
                        Assert.False(warehouse.Checked);
                        Assert.False(grid.Columns["WarehouseID"].Visible);
                        grid.Columns["BreedName"].Width = 155;
                        menu.Items[1].PerformClick();

                        // The export drop-down has an XLS item; Answering fills the save dialog
                        // with SaveAs to the temp path, and the last box reports that the export
                        // finished.
                        ToolStripItem export = ((ToolStripMenuItem)menu.Items[2]).DropDownItems["XLS"];
                        List<string> boxes = Answering(() => export.PerformClick(), box => SaveAs(box, xls));
                        Assert.Contains("导出完毕", boxes.Last());
                    }
                    // The next start reads the saved layout.
                    using (BillView.BillForm form = Open())
                    {
                        // A second window, opened after the first is disposed, must read the saved
                        // layout back: WarehouseID hidden and unticked, BreedName at 155.
                        DataGridView grid = Grid(form, "dgvUnRegisterBill");
                        Assert.False(grid.Columns["WarehouseID"].Visible);
                        Assert.Equal(155, grid.Columns["BreedName"].Width);
                        Assert.False(((ToolStripMenuItem)((ToolStripMenuItem)grid.ContextMenuStrip.Items[0]).DropDownItems["WarehouseID"]).Checked);
                    }
                });
                // Reads the file with NPOI's HSSF .xls workbook: the header leaves out the hidden
                // warehouse column, and the zero-based LastRowNum of 3 means one header row plus
                // the three shown receipts.
                using (FileStream file = File.OpenRead(xls))
                {
                    NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(file).GetSheetAt(0);
                    List<string> header = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
                    Assert.Equal("仓单号", header[0]);
                    Assert.DoesNotContain("仓库编号", header);
                    Assert.Equal(3, sheet.LastRowNum);
                    Assert.Equal(new[] { "1001", "1002", "1003" }, Enumerable.Range(1, 3).Select(r => sheet.GetRow(r).GetCell(0).StringCellValue));
                }
            }
            finally
            {
                // Restores the shipped layout even when an assert fails, so other tests open the
                // grid with its default columns.
                File.WriteAllText(ini, shipped);
                File.Delete(xls);
            }
        }

        [Fact]
        public void RegisterBillApplyGridMenuExportsItsRowsToXls()
        {
            string xls = Path.Combine(Path.GetTempPath(), "BillViewTests_" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                Run(() =>
                {
                    using (BillView.BillForm form = Open())
                    {
                        // The application grid, reached after OpenTab has waited for its rows, has
                        // the same three-item menu.
                        ContextMenuStrip menu = OpenTab(form, "RegisterBillApply", "dgvRegisterBillApply").dgvDefine.ContextMenuStrip;
                        Assert.Equal(new[] { "显示项", "保存列宽", "数据导出" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                        ToolStripItem export = ((ToolStripMenuItem)menu.Items[2]).DropDownItems["XLS"];
                        Assert.Contains("导出完毕", Answering(() => export.PerformClick(), box => SaveAs(box, xls)).Last());
                    }
                });
                using (FileStream file = File.OpenRead(xls))
                {
                    NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(file).GetSheetAt(0);
                    // LastRowNum 4 is the header plus the four applications, written in the grid's
                    // order.
                    Assert.Equal(4, sheet.LastRowNum);
                    Assert.Equal(new[] { "1004", "1005", "1011", "1012" }, Enumerable.Range(1, 4).Select(r => sheet.GetRow(r).GetCell(0).StringCellValue));
                }
            }
            finally
            {
                File.Delete(xls);
            }
        }

        [Fact]
        public void RegisterBillApplyPagesByItsOwnTotalAndRefusesPageZero()
        {
            Run(() =>
            {
                using (BillView.BillForm form = Open())
                {
                    // Four applications, three per page: two pages (the 未注册仓单 total, 3, would give one).
                    MyDataGridViewPage apply = OpenTab(form, "RegisterBillApply", "dgvRegisterBillApply");
                    // Four applications at 3 per page give ceil(4/3) = 2 pages, while the
                    // unregistered total of 3 would give ceil(3/3) = 1, so PageCount 2 shows this
                    // grid uses its own total.
                    apply.NumPerPage = 3;
                    // Clicking the tab button again refills the grid with the new page size.
                    ClickAndFill(Find<Button>(form, "RegisterBillApply"), apply);
                    Assert.Equal(2, apply.PageCount);
                    ClickAndFill(Find<Button>(apply, "btnNext"), apply);
                    Assert.Equal(new[] { "1012" }, Column(apply.dgvDefine, "BillID"));

                    // Page 0 typed into the go-to box is refused with one box; the grid stays on
                    // page 2 and its first-page button stays enabled.
                    apply.SearchPage = "0";
                    List<string> boxes = Answering(() => Find<Button>(apply, "btnGo").PerformClick(), Close);
                    Assert.Contains("确保输入为数字", boxes.Single());
                    Assert.Equal(2, apply.PageIndex);
                    Assert.True(Find<Button>(apply, "btnFirst").Enabled);
                }
            });
        }

        /// <summary>Opens the tab, then each sub-tab in turn, and reads its grid.</summary>
        private static void ExpectSubTabs(Control form, string tab, string tabControl, Dictionary<string, string[]> expected, string column)
        {
            // Opens the tab, then checks that its sub-tab names match the dictionary's keys in the
            // same order.
            Find<Button>(form, tab).PerformClick();
            TabControl tabs = Find<TabControl>(form, tabControl);
            Assert.Equal(expected.Keys, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            foreach (KeyValuePair<string, string[]> subTab in expected)
            {
                // Each sub-tab's grid is named dgv plus its key.
                MyDataGridViewPage grid = Find<MyDataGridViewPage>(tabs, "dgv" + subTab.Key);
                Button first = Find<Button>(grid, "btnFirst");
                // Only a sub-tab that is not already selected is switched to; the pump below then
                // waits for its rows.
                if (tabs.SelectedTab.Name != subTab.Key)
                {
                    tabs.SelectedTab = tabs.TabPages[subTab.Key];
                }
                // Both conditions are needed, because btnFirst being enabled alone does not show
                // that this sub-tab's rows have arrived; the key names the sub-tab if the wait
                // times out.
                Pump(() => first.Enabled && grid.dgvDefine.Rows.Count == subTab.Value.Length, subTab.Key);
                Assert.Equal(subTab.Value, Column(grid.dgvDefine, column));
                // TotalCount must equal the rows shown, so each sub-tab's data fits on its first
                // page.
                Assert.Equal(subTab.Value.Length, grid.TotalCount);
            }
        }
    }
}
