/*
 * Customer create, read and update against the customer controller; all behaviour is inherited
 * from CrudWebServiceBase, and no endpoints are added.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;



namespace ZenbeNia.Public.AppLogic.Api.Crud
{
    public class CustomerCrudWebService : CrudWebServiceBase<Customer>, ICrudWebService<Customer>
    {
        protected override string Controller => "customer";

        public CustomerCrudWebService(IApiClientFactory apiClientFactory, IUserSession userSession, ISystemSettings systemSettings) 
            : base(apiClientFactory, userSession, systemSettings)
        {
        }     
    }
}
