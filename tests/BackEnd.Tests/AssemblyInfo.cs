// Tests that set WebRequest.DefaultWebProxy must not run beside the others.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
