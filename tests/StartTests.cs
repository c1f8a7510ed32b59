using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class StartTests
{
    [Fact]
    public void ModuleStarts()
    {
        Assert.False(Module1.NeedsInitialization());
    }
}
