using Xunit;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Tests.Model
{
    public class ProductTests
    {
        [Fact]
        public void FirstCodeIsTheFirstLineWhenCodesAreSplitByLineFeeds()
        {
            Assert.Equal("9300000000020", new Product(1) { Code = "9300000000020\n9300000000037" }.GetFirstCode());
        }
    }
}
