using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BillService;
using CommunicateInterface.Zenvovel;
using SYSCommon.Library;
using Xunit;

// The services share the process-wide CommonMemoryData/BillMemoryData singletons: run one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BillServiceTests
{
    /// <summary>
    /// A fresh in-process stand-in per test class, trader1 logged on, the communicator handed to BillMemoryData
    /// and ErrorCode.xml loaded, the way a program's start joins them.
    /// </summary>
    public sealed class BillStandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        public BillStandIn()
        {
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
            HttpCommunicate comm = new HttpCommunicate(Server.Url + "bill/", Server.Url + "bill/");
            string message;
            Assert.True(LogonHandle.Logon(comm, "trader1", "111111", out message), message);
            BillMemoryData.GetInstance().BillCommunicate = comm;
            SysErrorCode.InitErrorCode();
            Stopwatch wait = Stopwatch.StartNew();
            while (SysErrorCode.GetErrorMessageByErrorCode("-1") == "-1" && wait.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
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
