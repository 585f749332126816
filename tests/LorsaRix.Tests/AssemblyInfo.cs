// The programs' windows and their shared modules are driven one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
