using Xunit;
namespace mmTests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.Equal(1, new mm50simple.mm団体 { id = 1 }.id); }
    }
}
