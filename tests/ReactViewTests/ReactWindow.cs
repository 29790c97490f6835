using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel;
using SYSCommon.Library;
using Xunit;

// The window and its services share the process-wide CommonMemoryData/ReactMemoryData singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReactViewTests
{
    /// <summary>A fresh in-process stand-in per test class.</summary>
    public sealed class ReactStandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        public ReactStandIn()
        {
            // The window appends "ReactModule/..." to the program folder, which ends with a separator
            // in a program; xunit's test AppDomain gives it none, so it is set as the program has it.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
            // The users' cached holdings/orders/trades of an earlier class's server go, as in a new process.
            ReactService.ReactMemoryData.GetInstance().HtUserDataInfo.Clear();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// Drives MainForm on one STA thread for the whole run (the program has one UI thread, and Mono's
    /// WindowsFormsSynchronizationContext marshals to the first thread that used it).
    /// </summary>
    public static class ReactWindow
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static ReactWindow()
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

        /// <summary>Logs on and opens the window as Program.Main does; waits for the quote grid.</summary>
        public static ReactTradeView.MainForm Open(ReactStandIn standIn, string user, string password)
        {
            ReactTradeView.Program.InitReact(Logon(standIn, user, password));
            ReactTradeView.MainForm form = new ReactTradeView.MainForm();
            form.Show();
            Pump(() => Grid(form, "dgvHQ").Rows.Count > 0);
            return form;
        }

        public static HttpCommunicate Logon(ReactStandIn standIn, string user, string password)
        {
            HttpCommunicate comm = new HttpCommunicate(standIn.Server.Url, standIn.Server.Url);
            string message;
            Assert.True(LogonHandle.Logon(comm, user, password, out message), message);
            return comm;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static DataGridView Grid(Control root, string name)
        {
            return Find<DataGridView>(root, name);
        }

        /// <summary>Pumps messages until the condition holds (fails after 15 s).</summary>
        public static void Pump(Func<bool> condition, string what = "")
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(wait.ElapsedMilliseconds < 15000, "timed out " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>The cells of a column, the totals row (总计) left out.</summary>
        public static List<string> Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Where(r => !grid.Columns.Contains("CommodityName") || Convert.ToString(r.Cells["CommodityName"].Value) != "总计")
                .Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>
        /// Runs action (which opens modal forms) and hands each new visible form to answer on every
        /// timer tick until the action returns; returns the texts of the forms seen.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Stopwatch wait = Stopwatch.StartNew();
            Exception failure = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        texts.Add(string.Join("|", AllControls(box).Where(c => c is Label || c is TextBox).Select(c => c.Text)));
                        try
                        {
                            // A form still open after 15 s is closed so that the test fails instead of hanging.
                            if (wait.ElapsedMilliseconds > 15000)
                            {
                                throw new TimeoutException("still open: " + box.Text);
                            }
                            answer(box);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            box.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
            return texts;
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

        /// <summary>A component of the window that is not a control (menu items), by its field name.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Raises the window's private grid handler the way a mouse press on the cell does.</summary>
        public static void MouseDown(Form form, string handler, int column, int row, MouseButtons button)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(button, button == MouseButtons.Left ? 2 : 1, 5, 5, 0)) });
        }

        /// <summary>Presses a key on the window the way the keyboard does (WM_KEYDOWN through PreProcessMessage).</summary>
        public static void Press(Form form, Keys key)
        {
            Message m = Message.Create(form.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            form.PreProcessMessage(ref m);
        }
    }
}
