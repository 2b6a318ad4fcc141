/*
 * Checks that a type never registered with IoC reports as unregistered, resolves to null through
 * ResolveSafe, and makes Resolve throw InvalidOperationException.
 */
using ZenbeNia.Public.AppLogic;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
    public class IoCTests
    {
        public interface IMissing { }

        [Fact]
        public void UnregisteredGivesFallbackOrFails()
        {
            Assert.False(IoC.IsRegistered<IMissing>());
            Assert.Null(IoC.ResolveSafe<IMissing>());
            Assert.Throws<System.InvalidOperationException>(() => IoC.Resolve<IMissing>());
        }
    }
}
