using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BillService;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon;
using SYSCommon.Library;
using TestShared;
using Xunit;

// The window and its services share the process-wide CommonMemoryData/BillMemoryData singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BillViewTests
{
    /// <summary>
    /// A fresh in-process stand-in per test class and trader1 logged on the way Program.Main does it:
    /// the communicator handed to BillMemoryData, ErrorCode.xml loaded, the program folder as current
    /// directory (BillView.xml is read relative to it).
    /// </summary>
    public sealed class BillStandIn : StandIn
    {
        public BillStandIn()
        {
            ProgramFolder();
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (CommonMemoryData.GetInstance().CommonLogger == null)
            {
                CommonMemoryData.GetInstance().CommonLogger = BillMemoryData.GetInstance().BillLogger;
            }
            SysErrorCode.InitErrorCode();
            BillMemoryData.GetInstance().BillCommunicate = Logon("bill/", "trader1", "111111");
        }
    }

    /// <summary>
    /// BillForm's parts of the window harness (WindowHarness runs it on the UI thread and answers the
    /// modal boxes it opens).
    /// </summary>
    public static class BillWindow
    {
        /// <summary>Opens the window as Program.Main does and waits for the first tab's query.</summary>
        public static BillView.BillForm Open()
        {
            // BillForm adds the system names to a static dictionary, which a second window of the
            // process would add again.
            ((Dictionary<string, string>)typeof(BillView.BillForm).Assembly.GetType("BillView.Config").GetField("SysNameDic").GetValue(null)).Clear();
            BillView.BillForm form = new BillView.BillForm();
            form.Show();
            // Shown opens the 未注册仓单 tab, whose query fills the grid.
            DataGridView grid = Grid(form, "dgvUnRegisterBill");
            Pump(() => grid.Rows.Count > 0);
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().Single();
        }

        public static DataGridView Grid(Control root, string name)
        {
            return Find<MyDataGridViewPage>(root, name).dgvDefine;
        }

        /// <summary>Pumps messages until the condition holds (fails after 10 s).</summary>
        public static void Pump(Func<bool> condition, string what = "")
        {
            WindowHarness.Pump(condition, 10000, what);
        }

        /// <summary>
        /// A query disables the grid's paging buttons and its callback enables them again once the
        /// rows are in: waits for that.
        /// </summary>
        public static void Filled(Control root, string grid)
        {
            Button first = Find<Button>(Find<MyDataGridViewPage>(root, grid), "btnFirst");
            Pump(() => first.Enabled);
        }

        /// <summary>Clicks the button and waits until the grid's callback has filled it.</summary>
        public static void ClickAndFill(Button button, MyDataGridViewPage grid)
        {
            Button first = Find<Button>(grid, "btnFirst");
            button.PerformClick();
            Assert.False(first.Enabled);
            Pump(() => first.Enabled);
        }

        /// <summary>Clicks the tab button (which adds its view on the first click) and waits for its grid.</summary>
        public static MyDataGridViewPage OpenTab(Control form, string tab, string grid)
        {
            Find<Button>(form, tab).PerformClick();
            MyDataGridViewPage page = Find<MyDataGridViewPage>(form, grid);
            Button first = Find<Button>(page, "btnFirst");
            Assert.False(first.Enabled);
            Pump(() => first.Enabled);
            return page;
        }

        /// <summary>The column's values, top to bottom.</summary>
        public static List<string> Column(DataGridView dgv, string column)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>
        /// Runs action (which opens modal boxes) and answers each modal form it opens with answer (on a
        /// 50 ms timer, with no limit); returns the texts of the boxes.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            return WindowHarness.Answering(action, answer, 50, Timeout.Infinite);
        }

        /// <summary>Closes each box it is given.</summary>
        public static void Close(Form box)
        {
            box.Close();
        }
    }
}
