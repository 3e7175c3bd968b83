using Xunit;

// The tests share one database and the component layer's ambient connection scope,
// so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
