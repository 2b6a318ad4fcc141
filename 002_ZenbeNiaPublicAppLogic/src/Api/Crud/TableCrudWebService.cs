/*
 * Table create, read and update against the table controller; all behaviour is inherited from
 * CrudWebServiceBase.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;



namespace ZenbeNia.Public.AppLogic.Api.Crud
{
    public class TableCrudWebService : CrudWebServiceBase<Table>, ICrudWebService<Table>
    {
        public TableCrudWebService(IApiClientFactory apiClientFactory, IUserSession userSession, ISystemSettings systemSettings) 
            : base(apiClientFactory, userSession, systemSettings)
        {
        }

        protected override string Controller => "table";
    }
}
