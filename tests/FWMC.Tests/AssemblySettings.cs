// Windows Forms under Mono is not safe to drive from several threads at once: run the tests one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
