using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Meta;



namespace ZenbeNia.Public.AppLogic.Api.Crud
{
    /// <summary>
    /// A marker interface with no members. It is used to tag services by entity type.
    /// </summary>
    public interface ICrudWebService<T>
    {
       
    }
    /// <summary>
    /// Customer create, read and update through the "customer" controller.
    /// </summary>
    public class CustomerCrudWebService : CrudWebServiceBase<Customer>, ICrudWebService<Customer>
    {
        protected override string Controller => "customer";

        public CustomerCrudWebService(IApiClientFactory apiClientFactory, IUserSession userSession, ISystemSettings systemSettings) 
            : base(apiClientFactory, userSession, systemSettings)
        {
        }     
    }
}
