using Xunit;
namespace Raltatix.Tests
{
    public class FormatTests
    {
        [Fact]
        public void GetStringByObjectTrims()
        {
            Assert.Equal("a", Raltatix.Tool.Format.GetStringByObject(" a "));
        }
    }
}
