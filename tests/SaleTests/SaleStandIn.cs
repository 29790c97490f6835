using System.Collections.Generic;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.Interface;
using SaleService;
using SaleService.VO;
using TestShared;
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
    public sealed class SaleStandIn : StandIn
    {
        public SaleStandIn()
        {
            HttpCommunicate comm = Logon("sale/", "trader1", "111111");
            SaleMemoryData.GetInstance().SaleCommunicates = new Dictionary<string, ICommunicate>
            {
                { "SaleTrader", comm }, { "SalePurchase", comm }, { "SaleDelivery", comm }
            };
            SaleMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO { UserID = "trader1" };
            SaleMemoryData.GetInstance().TradeDay = "20261213";
            LoadErrorCodes();
        }
    }
}
