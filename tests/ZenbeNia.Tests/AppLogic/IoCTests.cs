using ZenbeNia.Public.AppLogic;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
    public class IoCTests
    {
        public interface IPart { }
        public class Part : IPart, IForgets { public void Forget() { } }
        public interface ISingle { }
        public class Single : ISingle { }
        public interface IWhole { IPart Part { get; } }
        public class Whole : IWhole, IInitializable
        {
            public Whole(IPart part) { Part = part; }
            public IPart Part { get; }
            public bool Initialized { get; private set; }
            public void Initialize() { Initialized = true; }
        }

        [Fact]
        public void RegisterMakesNewInstancesAndSingletonOne()
        {
            IoC.Register<IPart, Part>();
            IoC.RegisterSingleton<ISingle, Single>();

            Assert.NotSame(IoC.Resolve<IPart>(), IoC.Resolve<IPart>());
            Assert.Same(IoC.Resolve<ISingle>(), IoC.Resolve<ISingle>());
            Assert.Contains(IoC.ResolveImplementors<IForgets>(), i => i is Part);
        }

        [Fact]
        public void ResolveInjectsConstructorAndInitializes()
        {
            IoC.Register<IPart, Part>();
            IoC.RegisterSingleton<IWhole, Whole>();

            var whole = (Whole)IoC.Resolve<IWhole>();

            Assert.IsType<Part>(whole.Part);
            Assert.True(whole.Initialized);
        }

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
