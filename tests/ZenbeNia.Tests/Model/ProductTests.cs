/*
 * Checks that GetFirstCode returns the first line of a line-feed-separated Code, and that GetItems
 * gives a product its option groups with an empty item list when no option items exist.
 */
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

        [Fact]
        public void ProductWithOptionGroupsAndNoOptionsYetGetsAnEmptyOptionList()
        {
            var holder = new ProductsOptions2Holder(
                new[] { new ProductOption2Group(1) { ProductId = 1, Name = "Milk" } },
                new ProductOption2Item[0]);
            var options = holder.GetItems(new Product(1));
            Assert.Equal("Milk", Assert.Single(options.Item1).Name);
            Assert.Empty(options.Item2);
        }
    }
}
