using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TestShared;
using Xunit;

// The window and its services share the process-wide CommonMemoryData/ReactMemoryData singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReactViewTests
{
    /// <summary>A fresh in-process stand-in per test class.</summary>
    public sealed class ReactStandIn : StandIn
    {
        public ReactStandIn()
        {
            ProgramFolder();
            // The users' cached holdings/orders/trades of an earlier class's server go, as in a new process.
            ReactService.ReactMemoryData.GetInstance().HtUserDataInfo.Clear();
        }
    }

    /// <summary>
    /// MainForm's parts of the window harness (WindowHarness runs it on the UI thread and answers the
    /// modal forms it opens).
    /// </summary>
    public static class ReactWindow
    {
        /// <summary>Logs on and opens the window as Program.Main does; waits for the quote grid.</summary>
        public static ReactTradeView.MainForm Open(ReactStandIn standIn, string user, string password)
        {
            ReactTradeView.Program.InitReact(standIn.Logon("", user, password));
            ReactTradeView.MainForm form = new ReactTradeView.MainForm();
            form.Show();
            Pump(() => Grid(form, "dgvHQ").Rows.Count > 0);
            return form;
        }

        /// <summary>Runs body on the UI thread with the window opened for trader1, and closes the window.</summary>
        public static void RunWindow(ReactStandIn standIn, Action<ReactTradeView.MainForm> body)
        {
            WindowHarness.Run(() =>
            {
                using (ReactTradeView.MainForm form = Open(standIn, "trader1", "111111"))
                {
                    body(form);
                }
            });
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
            WindowHarness.Pump(condition, 15000, what);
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
        /// 100 ms timer tick until the action returns (a form still open after 15 s is closed and fails
        /// the test); returns the texts of the forms seen.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            return WindowHarness.Answering(action, answer, 100, 15000);
        }

        /// <summary>An answer for Answering: hands each T to answer, each other form to other.</summary>
        public static Action<Form> For<T>(Action<T> answer, Action<Form> other) where T : Form
        {
            return box =>
            {
                T dialog = box as T;
                if (dialog == null)
                {
                    other(box);
                    return;
                }
                answer(dialog);
            };
        }

        /// <summary>Answers the box with OK.</summary>
        public static void Ok(Form box)
        {
            box.DialogResult = DialogResult.OK;
        }

        /// <summary>Closes the box.</summary>
        public static void Close(Form box)
        {
            box.Close();
        }

        /// <summary>Clicks the dialog's button after the tick, so that a box the click opens is answered on the next tick.</summary>
        public static void ClickAfterTick(Form box, Button button)
        {
            button.Enabled = false;
            box.BeginInvoke((Action)(() => { button.Enabled = true; button.PerformClick(); }));
        }

        /// <summary>Presses the hot key of the grid's tab and waits for its first rows.</summary>
        public static DataGridView Tab(Form form, Keys key, string grid)
        {
            DataGridView rows = Grid(form, grid);
            Press(form, key);
            Pump(() => rows.Rows.Count > 0);
            return rows;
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
