using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.Interface;
using IssueService;
using IssueService.VO;
using SYSCommon.Library;
using Xunit;

// The services share the process-wide CommonMemoryData/IssueMemoryData singletons: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IssueTests
{
    /// <summary>
    /// A fresh in-process stand-in (issue market at /issue/), trader1 logged on, the communicator handed to
    /// IssueMemoryData under the three channel keys, trader1's UserDataVO created and ErrorCode.xml loaded,
    /// the way a program's start joins them.
    /// </summary>
    public sealed class IssueStandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        public IssueStandIn()
        {
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
            HttpCommunicate comm = new HttpCommunicate(Server.Url + "issue/", Server.Url + "issue/");
            string message;
            Assert.True(LogonHandle.Logon(comm, "trader1", "111111", out message), message);
            IssueMemoryData.GetInstance().IssueCommunicates = new Dictionary<string, ICommunicate>
            {
                { "IssueTrader", comm }, { "IssuePurchase", comm }, { "IssueDelivery", comm }
            };
            IssueMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO();
            SysErrorCode.InitErrorCode();
            Stopwatch wait = Stopwatch.StartNew();
            while (SysErrorCode.GetErrorMessageByErrorCode("-1") == "-1" && wait.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
