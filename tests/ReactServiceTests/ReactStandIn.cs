using ReactService;
using TestShared;
using Xunit;

// The services share the process-wide CommonMemoryData/ReactMemoryData singletons: run one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReactServiceTests
{
    /// <summary>
    /// A fresh in-process stand-in per test class with ErrorCode.xml loaded; Logon logs a user on and hands the
    /// communicator to ReactMemoryData, the way the trading window's start joins them.
    /// </summary>
    public sealed class ReactStandIn : StandIn
    {
        public ReactStandIn()
        {
            LoadErrorCodes();
        }

        public void Logon(string user, string password)
        {
            ReactMemoryData.GetInstance().ReactCommunicate = Logon("", user, password);
            // A new server starts with new rows: forget what an earlier class cached.
            ReactMemoryData.GetInstance().HtUserDataInfo.Clear();
        }
    }
}
