using Xunit;

// The programs keep their settings, data folder and camera in process-wide state (Config, MyApp, environment),
// so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
