using Xunit;

// Mono races when several threads load MySql.Data's types at once ("Method has zero rva"): the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
