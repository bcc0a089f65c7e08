using Xunit;

public class BuildTests
{
    [Fact]
    public void Smoke()
    {
        Assert.Equal("Model.belrator_cusstock", typeof(Model.belrator_cusstock).FullName);
    }
}
