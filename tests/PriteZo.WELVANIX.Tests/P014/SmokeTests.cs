using Xunit;
namespace PriteZo.WELVANIX.Tests.P014
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() => Assert.True(true);
    }
}
