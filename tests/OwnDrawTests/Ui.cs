/*
 * Runs window tests on a single background STA thread. Run queues a test to that thread and waits
 * up to 60 seconds for it to finish. Show, Pump and Snapshot work on forms and controls created
 * there, so they are called from inside the queued test.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OwnDrawTests
{
    /// <summary>
    /// Runs every window test on one long-lived STA thread, as a program's UI thread would.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            // This thread drains the queue for the life of the process. As a background thread it
            // does not keep the test host alive, and its STA apartment is what Windows Forms
            // requires.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    // Exceptions are caught here instead of escaping, because an escaping
                    // exception would end the UI thread and strand every later test.
                    try { test(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                Assert.True(done.Wait(60000), "UI test timed out");
            }
            if (error != null)
            {
                // The captured exception is rethrown on the calling thread, wrapped so its
                // original stack trace stays available as the inner exception.
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>Pumps messages for a while so shown windows lay out and paint.</summary>
        public static void Pump(int milliseconds = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The do-while form pumps at least once, even when the duration is 0.
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>Shows a form with the given size and lets it paint.</summary>
        public static Form Show(Form form, int width = 500, int height = 400)
        {
            // Placing the form at the screen origin with a fixed client size gives every snapshot
            // the same dimensions.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(0, 0);
            form.ClientSize = new System.Drawing.Size(width, height);
            form.Show();
            Pump();
            return form;
        }

        public static System.Drawing.Bitmap Snapshot(Control control)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }
    }
}
