using BillService;
using TestShared;
using Xunit;

// The services share the process-wide CommonMemoryData/BillMemoryData singletons: run one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BillServiceTests
{
    /// <summary>
    /// A fresh in-process stand-in per test class, trader1 logged on, the communicator handed to BillMemoryData
    /// and ErrorCode.xml loaded, the way a program's start joins them.
    /// </summary>
    public sealed class BillStandIn : StandIn
    {
        public BillStandIn()
        {
            BillMemoryData.GetInstance().BillCommunicate = Logon("bill/", "trader1", "111111");
            LoadErrorCodes();
        }
    }
}
