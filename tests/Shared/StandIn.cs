using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using CommunicateInterface.Zenvovel;
using SYSCommon.Library;
using Xunit;

namespace TestShared
{
    /// <summary>
    /// A fresh in-process stand-in per test class (or test), with the steps by which a program's start joins
    /// it: logging a user on, loading ErrorCode.xml, the program folder as a program has it.
    /// </summary>
    public abstract class StandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        protected StandIn()
        {
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
        }

        /// <summary>
        /// Logs the user on through a new communicator for the market at path below the stand-in's address
        /// ("bill/", "issue/", "sale/"; "" for the react market) and returns it.
        /// </summary>
        public HttpCommunicate Logon(string path, string user, string password)
        {
            HttpCommunicate comm = new HttpCommunicate(Server.Url + path, Server.Url + path);
            string message;
            Assert.True(LogonHandle.Logon(comm, user, password, out message), message);
            return comm;
        }

        /// <summary>Loads ErrorCode.xml and waits (at most 10 s) until its messages can be read.</summary>
        protected static void LoadErrorCodes()
        {
            SysErrorCode.InitErrorCode();
            Stopwatch wait = Stopwatch.StartNew();
            while (SysErrorCode.GetErrorMessageByErrorCode("-1") == "-1" && wait.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The windows append their module folder ("BillModule/...") to the program folder, which ends with a
        /// separator in a program; xunit's test AppDomain gives it none, so it is set as the program has it.
        /// </summary>
        protected static void ProgramFolder()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>Runs an async service call and returns what its callback received (fails after 10 s).</summary>
        public static T Await<T>(Action<WaitCallback> call)
        {
            object result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                call(o => { result = o; done.Set(); });
                Assert.True(done.WaitOne(10000), "no callback");
            }
            return (T)result;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
