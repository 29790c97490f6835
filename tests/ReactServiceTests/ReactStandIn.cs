using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CommunicateInterface.Zenvovel;
using ReactService;
using SYSCommon.Library;
using Xunit;

// The services share the process-wide CommonMemoryData/ReactMemoryData singletons: run one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReactServiceTests
{
    /// <summary>
    /// A fresh in-process stand-in per test class with ErrorCode.xml loaded; Logon logs a user on and hands the
    /// communicator to ReactMemoryData, the way the trading window's start joins them.
    /// </summary>
    public sealed class ReactStandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        public ReactStandIn()
        {
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
            SysErrorCode.InitErrorCode();
            Stopwatch wait = Stopwatch.StartNew();
            while (SysErrorCode.GetErrorMessageByErrorCode("-1") == "-1" && wait.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
        }

        public void Logon(string user, string password)
        {
            HttpCommunicate comm = new HttpCommunicate(Server.Url, Server.Url);
            string message;
            Assert.True(LogonHandle.Logon(comm, user, password, out message), message);
            ReactMemoryData.GetInstance().ReactCommunicate = comm;
            // A new server starts with new rows: forget what an earlier class cached.
            ReactMemoryData.GetInstance().HtUserDataInfo.Clear();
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
