/*
 * Serves the sales overview report either from the local settings cache or fresh from the API.
 * Each fresh fetch overwrites the cache under one fixed key.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Reports;

namespace ZenbeNia.Public.AppLogic.Reports
{
    public class Reports : IReports
    {
        private readonly ISettings _settings;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;

        public Reports(ISettings settings,
            IApiFunctionsAsync apiFunctionsAsync,
            IUserSession userSession)
        {
            _settings = settings;
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
        }

        public SalesOverview GetCachedReports()
        {
            return _settings.GetObject<SalesOverview>(SalesOverviewSettingsKey);
        }

        /// <summary>
        /// Saving happens only after the API call returns, so a failed fetch throws to the caller
        /// and leaves the previously cached overview in place.
        /// </summary>
        public async Task<SalesOverview> GetLatestReports()
        {
            var s = await _apiFunctionsAsync.SalesOverview(_userSession.CurrentSession, true);
            
            _settings.SaveObject(SalesOverviewSettingsKey, s);

            return s;
        }

        private const string SalesOverviewSettingsKey = "SalesOverview";
    }
}
