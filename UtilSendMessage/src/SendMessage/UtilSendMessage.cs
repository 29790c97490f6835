using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using global::UtilSendMessage.Enum;

namespace UtilSendMessage.SendMessage
{
    /// <summary>
    /// Delivers window messages between the windows of this process, like Win32 SendMessage:
    /// the call returns after the receiver has handled the message on its own UI thread. A window
    /// is found by the handle it registered under its form name; a message for a name with no
    /// registered (or no longer living) window is dropped.
    /// </summary>
    public static class UtilSendMessage
    {
        private static readonly Dictionary<EFormName, IntPtr> hwnds = new Dictionary<EFormName, IntPtr>();

        // Control.WndProc is protected; it is called through reflection so the receiver's
        // override (and DefWndProc, which WndProc falls back to) sees the message.
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

        /// <summary>
        /// Registers (or replaces) the window handle that receives messages for formName.
        /// </summary>
        public static void AddHwnd(EFormName formName, IntPtr hwnd)
        {
            lock (hwnds)
            {
                hwnds[formName] = hwnd;
            }
        }

        /// <summary>
        /// Sends message number MessageType to the window registered as FormName, with LParam
        /// pointing to a marshalled copy of messageInfo that is freed after delivery.
        /// </summary>
        public static void SendMessage(MessageInfoVO messageInfo)
        {
            IntPtr hwnd;
            lock (hwnds)
            {
                if (!hwnds.TryGetValue(messageInfo.FormName, out hwnd))
                {
                    return;
                }
            }
            Control target = Control.FromHandle(hwnd);
            if (target == null || target.IsDisposed)
            {
                return;
            }
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MessageInfoVO)));
            try
            {
                Marshal.StructureToPtr(messageInfo, lParam, false);
            }
            catch
            {
                Marshal.FreeHGlobal(lParam);
                throw;
            }
            try
            {
                Message message = Message.Create(hwnd, messageInfo.MessageType, IntPtr.Zero, lParam);
                if (target.InvokeRequired)
                {
                    target.Invoke(new MethodInvoker(delegate { Deliver(target, message); }));
                }
                else
                {
                    Deliver(target, message);
                }
            }
            finally
            {
                Marshal.DestroyStructure(lParam, typeof(MessageInfoVO));
                Marshal.FreeHGlobal(lParam);
            }
        }

        /// <summary>
        /// An exception in the receiver goes to Application.ThreadException, as it does for a
        /// window message, and not back to the sender.
        /// </summary>
        private static void Deliver(Control target, Message message)
        {
            try
            {
                wndProc.Invoke(target, new object[] { message });
            }
            catch (TargetInvocationException ex)
            {
                Application.OnThreadException(ex.InnerException);
            }
        }
    }
}
