using Xunit;

namespace BlkRan.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.True(true); }
    }
}
