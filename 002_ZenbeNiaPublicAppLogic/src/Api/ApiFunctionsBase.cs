/*
 * Wraps each back-office API endpoint as a static method that builds a URI under the server path
 * and sends a typed request through an IApiClient resolved from the IoC container. Every public
 * method goes through the private Post or Get helpers, which call CreateUri and then CreateClient.
 * Nothing here catches exceptions, so client failures reach the caller. Methods that return void
 * still name a response type and then discard the result.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.Sales;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.Api {
    public static class ApiFunctionsBase {
        /// <summary>
        /// The back office address, from the BackOfficeUrl system setting.
        /// </summary>
        internal static string BaseUrl {
            get {
                // Falls back to a fixed address when the setting is null; ServerPath appends
                // "api/" directly, so the value needs a trailing slash.
                return IoC.Resolve<Settings.ISystemSettings>().Values.BackOfficeUrl ?? "https://pos-backoffice.example/";
            }
        }
        internal static string ServerPath {
            get { return BaseUrl + "api/"; }
        }

        /// <summary>
        /// Each format argument is converted with ToString and percent-escaped before it is
        /// substituted, e.g. "Sale/{0}" with "a b" gives ServerPath + "Sale/a%20b". A call with no
        /// extra arguments still gets an empty array, not null, so the controller still passes
        /// through string.Format and must not contain stray braces; a null argument element throws.
        /// </summary>
        static Uri CreateUri(string controller, params object[] controllerFormat)
        {
            if (controllerFormat != null) {
                var formattedController = string.Format(controller,
                                                        controllerFormat.Select(f => Uri.EscapeDataString(f.ToString())).ToArray());


                return new Uri(ServerPath + formattedController);
            }

            return new Uri(ServerPath + controller);
        }

        /// <summary>
        /// A new client is resolved on every request rather than kept in a field.
        /// </summary>
        static IApiClient CreateClient()
        {
            return IoC.Resolve<IApiClient>();
        }

        static T2 Post<T1, T2>(T1 data, string controller, params object[] controllerFormat)
        {
            var client = CreateClient();
            var uri = CreateUri(controller, controllerFormat);

            var result = client.Post<T1, T2>(uri, data);

            return result;
        }

        static T1 Get<T1>(string controller, params object[] controllerFormat)
        {
            var client = CreateClient();
            var uri = CreateUri(controller, controllerFormat);

            var result = client.Get<T1>(uri);

            return result;
        }

        public static SuccessfulStoreAuth StoreSignIn(string storeName, string password)
        {
            return Post<StoreSignIn, SuccessfulStoreAuth>(new StoreSignIn { Store = storeName, Password = password }, "signin/store");
        }

        public static SuccessfulStaffAuth StaffSignIn(int accountId, string username, string password)
        {
            return Post<StaffSignIn, SuccessfulStaffAuth>(new StaffSignIn { AccountId = accountId, Username = username, Password = password }, "signin/staff");
        }

        public static SyncResult Sync(SyncRequest request)
        {
            var result = Post<SyncRequest, SyncResult>(request, "sync");
            return result;
        }

        public static SalesOverview SalesOverview(bool graphData)
        {
            // Only the query string differs between the two cases; the text still passes through
            // string.Format in CreateUri.
            var query = graphData ? "reports/overview?graphData=true" : "reports/overview";

            var result = Get<SalesOverview>(query);
            return result;
        }

        public static void CashDrawerStartingBalance(StartingBalance startingBalance)
        {
            Post<StartingBalance, string>(startingBalance, "CashDrawer/StartingBalance");
        }

        public static void CashDrawerClosingBalance(ClosingBalance closingBalance)
        {
            Post<ClosingBalance, string>(closingBalance, "CashDrawer/ClosingBalance");
        }

        public static Version LatestVersion()
        {
            return Get<Version>("Generic/LatestVersion");
        }

        public static SaleRecallItem[] RecallByDate(DateTime from, DateTime to)
        {
            return Post<RecallByDateRequest, SaleRecallItem[]>(new RecallByDateRequest { From = new LocalDateTime(from), To = new LocalDateTime(to) }, "Sale/RecallByDate");
        }

        public static void StaffSignOut()
        {
            Get<string>("signout");
        }
    }
}
