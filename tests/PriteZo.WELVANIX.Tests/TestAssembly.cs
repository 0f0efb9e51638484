using Xunit;

// The parts keep process-wide state (IocContainer.Current, the logger, the stand-in host's documents): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
