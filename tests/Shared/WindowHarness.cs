using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TestShared
{
    /// <summary>
    /// Drives a window on one STA thread for the whole run, as the program has one UI thread (Mono's
    /// WindowsFormsSynchronizationContext marshals to the first thread that used it), and answers the
    /// modal boxes it opens.
    /// </summary>
    public static class WindowHarness
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static WindowHarness()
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

        /// <summary>Pumps messages until the condition holds (fails after limit ms).</summary>
        public static void Pump(Func<bool> condition, int limit, string what)
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(wait.ElapsedMilliseconds < limit, "timed out " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs action (which opens modal forms) and hands each new visible form to answer on every tick
        /// (every interval ms) until the action returns; returns the texts of the forms seen.
        /// </summary>
        /// <param name="limit">
        /// A form still open after this many ms is closed so that the test fails instead of hanging
        /// (Timeout.Infinite: no limit).
        /// </param>
        public static List<string> Answering(Action action, Action<Form> answer, int interval, int limit)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Stopwatch wait = Stopwatch.StartNew();
            Exception failure = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = interval;
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        texts.Add(string.Join("|", AllControls(box).Where(c => c is Label || c is TextBox).Select(c => c.Text)));
                        try
                        {
                            if (limit != Timeout.Infinite && wait.ElapsedMilliseconds > limit)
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

        /// <summary>
        /// Answers Mono's save dialog with the path (file-name box, then its Save button) and closes
        /// any other box.
        /// </summary>
        public static void SaveAs(Form box, string path)
        {
            ComboBox name = AllControls(box).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
            if (name == null)
            {
                box.Close();
                return;
            }
            name.Text = path;
            AllControls(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }
    }
}
