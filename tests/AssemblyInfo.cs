using Xunit;

// The host's settings, output folder and database are process-wide (environment variables), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
