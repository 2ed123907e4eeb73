// The tests drive one set of windows on one UI thread, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
