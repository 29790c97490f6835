using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.Interface;
using SaleService;
using SaleService.VO;
using SYSCommon.Library;
using Xunit;

// The services share the process-wide CommonMemoryData/SaleMemoryData singletons: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SaleTests
{
    /// <summary>
    /// A fresh in-process stand-in (sale market at /sale/), trader1 logged on, the communicator handed to
    /// SaleMemoryData under the three channel keys, trader1's UserDataVO created and ErrorCode.xml loaded,
    /// the way a program's start joins them.
    /// </summary>
    public sealed class SaleStandIn : IDisposable
    {
        public TradeServer.Server Server { get; private set; }

        public SaleStandIn()
        {
            Server = TradeServer.Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
            HttpCommunicate comm = new HttpCommunicate(Server.Url + "sale/", Server.Url + "sale/");
            string message;
            Assert.True(LogonHandle.Logon(comm, "trader1", "111111", out message), message);
            SaleMemoryData.GetInstance().SaleCommunicates = new Dictionary<string, ICommunicate>
            {
                { "SaleTrader", comm }, { "SalePurchase", comm }, { "SaleDelivery", comm }
            };
            SaleMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO { UserID = "trader1" };
            SaleMemoryData.GetInstance().TradeDay = "20261213";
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
