using Xunit;

// CommonMemoryData, ControlLayout and SysErrorCode hold process-wide state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
