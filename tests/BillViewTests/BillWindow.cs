using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BillService;
using CommunicateInterface.Zenvovel;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon;
using SYSCommon.Library;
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
    public sealed class BillStandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        public BillStandIn()
        {
            // The views append "BillModule/..." to the program folder, which ends with a separator in a
            // program; xunit's test AppDomain gives it none, so it is set as the program has it.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
            if (CommonMemoryData.GetInstance().CommonLogger == null)
            {
                CommonMemoryData.GetInstance().CommonLogger = BillMemoryData.GetInstance().BillLogger;
            }
            SysErrorCode.InitErrorCode();
            HttpCommunicate comm = new HttpCommunicate(Server.Url + "bill/", Server.Url + "bill/");
            string message;
            Assert.True(LogonHandle.Logon(comm, "trader1", "111111", out message), message);
            BillMemoryData.GetInstance().BillCommunicate = comm;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// Drives BillForm on one STA thread for the whole run, as the program has one UI thread (Mono's
    /// WindowsFormsSynchronizationContext marshals to the first thread that used it), and closes the
    /// modal boxes the window opens.
    /// </summary>
    public static class BillWindow
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static BillWindow()
        {
            Thread ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>Runs body on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    // An exception the window's message loop meets (on Mono it would end the program) fails the test.
                    ThreadExceptionEventHandler unhandled = (s, e) => failure = failure ?? e.Exception;
                    Application.ThreadException += unhandled;
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                    }
                    finally
                    {
                        Application.ThreadException -= unhandled;
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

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
            Stopwatch wait = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(wait.ElapsedMilliseconds < 10000, "timed out " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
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
        /// Runs action (which opens modal boxes) and answers each modal form it opens with answer;
        /// returns the texts of the boxes.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        texts.Add(string.Join("|", AllControls(box).Where(c => c is Label || c is TextBox).Select(c => c.Text)));
                        answer(box);
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Closes each box it is given.</summary>
        public static void Close(Form box)
        {
            box.Close();
        }

        public static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c))
                {
                    yield return d;
                }
            }
        }
    }
}
