// The tests drive one WinForms program: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
