/*
 * Product create, read and update against the products controller, plus a stock-level lookup that
 * uses the same session auth and returns a StockLevel array.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using System;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Api.Crud
{
    public class ProductCrudWebService : CrudWebServiceBase<Product>, ICrudWebService<Product>
    {
        private readonly IUserSession _userSession;

        protected override string Controller => "products";

        public ProductCrudWebService(IApiClientFactory apiClientFactory, IUserSession userSession, ISystemSettings systemSettings)
            : base(apiClientFactory, userSession, systemSettings)
        {
            _userSession = userSession;
        }

        public StockLevel[] GetStockLevel(long id)
        {
            var client = this.ApiClientFactory.CreateClient();
            client.Auth = _userSession.CurrentSession;
            // For id 7 the request goes to the products URL followed by /stocklevel?id=7.
            return client.Get<StockLevel[]>(new Uri(GetUrl() + "/stocklevel?id=" + id));
        }

        public Task<StockLevel[]> GetStockLevelAsync(long id)
        {
            return DoAsyncSafe(() => GetStockLevel(id));
        }
    }    
}
