using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Eftpos;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Tests.Eftpos
{
    /// <summary>
    /// Any interface the service needs but the test does not look at: a Save(key, value) is kept
    /// and read back by the Get… of that key (settings), a member named in Values answers with its
    /// value, anything else with its default.
    /// </summary>
    public class Fake : DispatchProxy
    {
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        public static T Of<T>(params (string, object)[] values) where T : class
        {
            var fake = DispatchProxy.Create<T, Fake>();
            foreach (var (key, value) in values)
                ((Fake)(object)fake).Values[key] = value;
            return fake;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            var key = args.Length > 0 && args[0] is string s && method.Name.StartsWith("Get") ? s : method.Name;
            lock (Values)
            {
                if (method.Name.StartsWith("Save") && args.Length == 2)
                    return Values[(string)args[0]] = args[1];
                if (Values.TryGetValue(key, out var value))
                    return value;
            }
            if (args.Length == 2 && method.Name.StartsWith("Get") && args[1]?.GetType() == method.ReturnType)
                return args[1];
            if (method.ReturnType == typeof(Task))
                return Task.CompletedTask;
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }

    /// <summary>The till's prompt: keeps every prompt shown.</summary>
    public class Prompt : IEftposPrompt
    {
        private readonly List<PromptParameters> _shown = new List<PromptParameters>();

        public void Show(PromptParameters prompt)
        {
            lock (_shown) _shown.Add(prompt);
        }

        public void Hide()
        {
        }

        /// <summary>Waits for a prompt whose title holds the text.</summary>
        public PromptParameters WaitFor(string title)
        {
            for (var i = 0; i < 200; i++, Thread.Sleep(50))
                lock (_shown)
                {
                    var prompt = _shown.FirstOrDefault(p => p.Title?.Contains(title, StringComparison.OrdinalIgnoreCase) == true);
                    if (prompt != null)
                        return prompt;
                }
            throw new TimeoutException("No prompt " + title);
        }
    }

    /// <summary>
    /// The service as the tills join it: a subclass of EftposServiceBase, initialised, with the
    /// named integration chosen. Messages close at once on success and after a second on failure.
    /// </summary>
    public class TestEftposService : EftposServiceBase
    {
        public TestEftposService(ISettings settings, Prompt prompt)
            : base(settings, prompt, Fake.Of<IPrinterManager>(),
                Fake.Of<ISystemSettings>(("get_Values", new SystemSettingsModel { SuccessMessageDuration = 0, FailedMessageDuration = 1 }), ("get_Version", "1")),
                Fake.Of<ISyncService>(("GetAllProducts", new List<Product>())), Fake.Of<IUserSession>(), Fake.Of<IMessageBox>(),
                Fake.Of<IViewService>(), Fake.Of<ISaleManager>(("get_Sale", new Sale { Items = new SaleItem[0] })), Fake.Of<ICashDrawerManager>())
        {
        }

        public static TestEftposService Choose(string name, ISettings settings, Prompt prompt)
        {
            var service = new TestEftposService(settings, prompt);
            service.Initialize();
            service.Current = service.Available.Single(p => p.Name == name);
            return service;
        }

        /// <summary>Starts a purchase; the task ends with the amount the service hands back.</summary>
        public Task<EftposAmount> Purchase(decimal amount, decimal cashOut = 0)
        {
            var (accepted, done) = Wait.For<EftposAmount>();
            Purchase(amount, cashOut, accepted);
            return done;
        }
    }

    public static class Wait
    {
        /// <summary>A callback for the service, and the task that ends when it is called.</summary>
        public static (Action<T>, Task<T>) For<T>()
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            return (v => done.TrySetResult(v), done.Task);
        }

        public static T Result<T>(this Task<T> task, int seconds = 20)
        {
            if (!task.Wait(TimeSpan.FromSeconds(seconds)))
                throw new TimeoutException();
            return task.Result;
        }
    }
}
