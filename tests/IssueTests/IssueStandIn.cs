using System.Collections.Generic;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.Interface;
using IssueService;
using IssueService.VO;
using TestShared;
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
    public sealed class IssueStandIn : StandIn
    {
        public IssueStandIn()
        {
            HttpCommunicate comm = Logon("issue/", "trader1", "111111");
            IssueMemoryData.GetInstance().IssueCommunicates = new Dictionary<string, ICommunicate>
            {
                { "IssueTrader", comm }, { "IssuePurchase", comm }, { "IssueDelivery", comm }
            };
            IssueMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO();
            LoadErrorCodes();
        }
    }
}
