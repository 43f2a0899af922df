using Xunit;

// The runtime keeps state in statics (the current globals, the map manager's program), so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
