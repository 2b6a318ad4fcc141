/*
 * Base for web services that create, read and update one entity type at a single API controller.
 * Each call builds a fresh client from the factory and attaches the user session's current auth.
 * It targets the URL built from the system settings plus the controller name a subclass supplies.
 * The async variants run the same blocking calls on the thread pool and return tasks that fault
 * with any exception thrown.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using System;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Api.Crud
{
    public abstract class CrudWebServiceBase<T>
        where T : IEntity
    {
        private readonly IUserSession _userSession;
        private readonly ISystemSettings _systemSettings;

        protected CrudWebServiceBase(IApiClientFactory apiClientFactory, IUserSession userSession, ISystemSettings systemSettings)
        {
            this.ApiClientFactory = apiClientFactory;
            _userSession = userSession;
            _systemSettings = systemSettings;
        }
        /// <summary>
        /// Protected so subclasses can create their own clients for extra endpoints.
        /// </summary>
        protected IApiClientFactory ApiClientFactory { get; }

        protected abstract string Controller { get; }
        protected Uri GetUrl()
        {
            return EnvironmentHelper.BuildApiUri(_systemSettings, Controller);
        }

        /// <summary>
        /// Posts the item and writes the integer id returned by the server back into it through
        /// SetId, so the caller's own object carries its new id.
        /// </summary>
        public void Create(T item)
        {
            var client = this.ApiClientFactory.CreateClient();
            client.Auth = _userSession.CurrentSession;
            var id = client.Post<T, int>(GetUrl(), item);
            item.SetId(id);
        }

        public Task CreateAsync(T item)
        {
            return DoAsyncSafe(() => Create(item));
        }

        /// <summary>
        /// Puts the whole item to the controller URL itself; no id is added to the path.
        /// </summary>
        public void Update(T item)
        {
            var client = this.ApiClientFactory.CreateClient();
            client.Auth = _userSession.CurrentSession;
            client.Put(GetUrl(), item);
        }

        public Task UpdateAsync(T item)
        {
            return DoAsyncSafe(() => Update(item));
        }

        public Task<T> ReadAsync(long id)
        {
            return DoAsyncSafe(() => Read(id));
        }

        /// <summary>
        /// Appends the id as a path segment: with controller customer and id 42, the request goes
        /// to the customer URL followed by /42.
        /// </summary>
        public T Read(long id)
        {
           
            var client = this.ApiClientFactory.CreateClient();
            client.Auth = _userSession.CurrentSession;
            return client.Get<T>(new Uri(GetUrl() + "/" + id));
        }


        /// <summary>
        /// Same pattern as in ApiFunctionsAsync; the TaskCompletionSource result of true only marks
        /// completion.
        /// </summary>
        protected static Task DoAsyncSafe(Action action)
        {
            var tcs = new TaskCompletionSource<bool>();
            
            Task.Run(() =>
            {
                try
                {
                    action.Invoke();
                    tcs.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });

            return tcs.Task;
        }

        protected static Task<T2> DoAsyncSafe<T2>(Func<T2> action)
        {
            var tcs = new TaskCompletionSource<T2>();

            Task.Run(() =>
            {
                try
                {
                    tcs.TrySetResult(action.Invoke());
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });

            return tcs.Task;
        }
    }
}
