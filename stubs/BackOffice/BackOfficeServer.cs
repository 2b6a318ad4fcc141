// Stands in for the back office's web API (the address ApiFunctionsBase.BaseUrl and
// EnvironmentHelper.BuildApiUri name): only the endpoints the till's jobs call, answered from what
// its caller puts here and what the till sends. Store and staff sign-in accept the credentials in
// Accounts and Staff and refuse others as unauthorized (401). This file: sign-in, sync (static
// data down, queued items up), ping, log upload.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Stubs.BackOffice
{
    /// <summary>A business account: its store sign-on and the key its profile is reached by.</summary>
    public class Account
    {
        public int Id { get; set; }
        public string Store { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FullName { get; set; }
        public string ProfileKey { get; set; } = Guid.NewGuid().ToString("N");
    }

    /// <summary>A staff member of an account, signing in by name and password or by quick code.</summary>
    public class StaffLogin
    {
        public int Id { get; set; }
        public int AccountId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string QuickCode { get; set; }
        public string FullName { get; set; }
        public Staff.StaffPermission Permissions { get; set; }
    }

    public partial class BackOfficeServer : StandInServer
    {
        private class Session
        {
            public int UserId;
            public int AccountId;
        }

        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();

        public List<Account> Accounts { get; } = new List<Account>();
        public List<StaffLogin> Staff { get; } = new List<StaffLogin>();

        // Static data the till pulls through sync/v2.
        public BusinessProfile BusinessProfile { get; set; } = new BusinessProfile();
        public Dictionary<string, ExtendedSetting> ExtendedSettings { get; } = new Dictionary<string, ExtendedSetting>();
        public List<Product> Products { get; } = new List<Product>();
        public List<ProductCategory> ProductCategories { get; } = new List<ProductCategory>();
        public List<Customer> Customers { get; } = new List<Customer>();
        public List<CustomerCategory> CustomerCategories { get; } = new List<CustomerCategory>();
        public List<Discount> Discounts { get; } = new List<Discount>();
        public List<Store> Stores { get; } = new List<Store>();
        public List<Table> Tables { get; } = new List<Table>();
        public List<ProductOption2Group> Options2Groups { get; } = new List<ProductOption2Group>();
        public List<ProductOption2Item> Options2Items { get; } = new List<ProductOption2Item>();

        public List<PointInfo> Points { get; } = new List<PointInfo>();
        public List<byte[]> Logs { get; } = new List<byte[]>();

        public BackOfficeServer()
        {
            Route("POST", "signin/store", StoreSignIn);
            Route("POST", "signin/storeextended", StoreExtendedSignIn);
            Route("POST", "signin/staff", StaffSignIn);
            Route("POST", "signin/quickcode", QuickCodeSignIn);
            Secure("GET", "signout", r => { _sessions.Remove(r.Cookies["accesskey"]); return ""; });
            Route("GET", "ping", r => DateTime.UtcNow.ToString("o"));
            Route("POST", "utility/logs", r => { Logs.Add(r.RawBody); return ""; });
            Secure("POST", "sync/v2", Sync);
            Secure("POST", "generic/pointinfo", r => { var p = r.Read<PointInfo>(); Points.RemoveAll(x => x.Id == p.Id); Points.Add(p); return ""; });
            // Queued items (SyncService.PushSyncItem): kept in Requests; those that change data act on it.
            Secure("POST", "sale/process", ProcessSale);
            Secure("POST", "staff/event", r => "");
            Secure("POST", "cashdrawer/startingbalance", r => "");
            Secure("POST", "cashdrawer/cashwithdrawal", r => "");
            Secure("POST", "sale/emailreceipthtml", r => "");
            Secure("POST", "products/setprice", SetPrice);
            Secure("POST", "customer/paychargeaccount", r => { AccountPayments.Add(r.Read<CustomerAccountPayment>()); return ""; });
            RouteSales();
            RouteCatalog();
            RouteEcommerce();
            RouteCentrapay();
        }

        /// <summary>The till puts "api/" in front of every path (EnvironmentHelper.BuildApiUri).</summary>
        protected override string RoutePath(string path)
        {
            return path.StartsWith("api/", StringComparison.OrdinalIgnoreCase) ? path.Substring(4) : path;
        }

        /// <summary>A route that needs the session cookie ApiClient.AddAuth sends.</summary>
        private void Secure(string method, string path, Func<Request, object> handler)
        {
            Route(method, path, r =>
            {
                Authorize(r);
                return handler(r);
            });
        }

        private int Authorize(Request r)
        {
            if (!r.Cookies.TryGetValue("accesskey", out var key) || !_sessions.TryGetValue(key, out var session)
                || !r.Cookies.TryGetValue("userid", out var userId) || userId != session.UserId.ToString())
                throw new Fail(401, "User is unauthorised");
            return session.AccountId;
        }

        private string NewSession(int userId, int accountId)
        {
            var key = Guid.NewGuid().ToString("N");
            _sessions[key] = new Session { UserId = userId, AccountId = accountId };
            return key;
        }

        private static Fail BadSignIn() => new Fail(401, "Invalid username or password");

        private Account FindAccount(string store) =>
            Accounts.FirstOrDefault(a => string.Equals(a.Store, store, StringComparison.OrdinalIgnoreCase)) ?? throw BadSignIn();

        private object StoreSignIn(Request r)
        {
            var signIn = r.Read<StoreSignIn>();
            var account = FindAccount(signIn.Store);
            if (account.Password != signIn.Password)
                throw BadSignIn();
            return new SuccessfulAccountOwnerAuth
            {
                UserId = account.Id,
                Username = account.Store,
                FullName = account.FullName,
                AccessKey = NewSession(account.Id, account.Id),
                BusinessProfileAccessKey = account.ProfileKey
            };
        }

        /// <summary>The owner signs on with the account's own username, staff with theirs.</summary>
        private object StoreExtendedSignIn(Request r)
        {
            var signIn = r.Read<StoreExtendedSignIn>();
            var account = FindAccount(signIn.Store);
            var auth = new SuccessfulStoreAuthExtended { Store = account.Store, StoreId = account.Id, BusinessProfileAccessKey = account.ProfileKey };
            if (string.Equals(account.Username, signIn.Username, StringComparison.OrdinalIgnoreCase) && account.Password == signIn.Password)
            {
                auth.UserId = account.Id;
                auth.Username = account.Username;
                auth.FullName = account.FullName;
                auth.Permissions = Public.Model.Staff.StaffPermission.Owner;
            }
            else
            {
                var staff = Staff.FirstOrDefault(s => s.AccountId == account.Id && string.Equals(s.Username, signIn.Username, StringComparison.OrdinalIgnoreCase) && s.Password == signIn.Password) ?? throw BadSignIn();
                auth.UserId = staff.Id;
                auth.Username = staff.Username;
                auth.FullName = staff.FullName;
                auth.Permissions = staff.Permissions;
            }
            auth.AccessKey = NewSession(auth.UserId, account.Id);
            return auth;
        }

        private object StaffSignIn(Request r)
        {
            var signIn = r.Read<StaffSignIn>();
            return StaffAuth(signIn.AccountId, s => string.Equals(s.Username, signIn.Username, StringComparison.OrdinalIgnoreCase) && s.Password == signIn.Password);
        }

        private object QuickCodeSignIn(Request r)
        {
            var signIn = r.Read<StaffQuickCodeSignIn>();
            if (!Accounts.Any(a => a.Id == signIn.AccountId && a.ProfileKey == signIn.ProfileAccessKey))
                throw BadSignIn();
            return StaffAuth(signIn.AccountId, s => !string.IsNullOrEmpty(s.QuickCode) && s.QuickCode == signIn.QuickCode);
        }

        private object StaffAuth(int accountId, Func<StaffLogin, bool> match)
        {
            var staff = Staff.FirstOrDefault(s => s.AccountId == accountId && match(s)) ?? throw BadSignIn();
            return new SuccessfulStaffAuth
            {
                AccessKey = NewSession(staff.Id, accountId),
                UserId = staff.Id,
                Username = staff.Username,
                FullName = staff.FullName,
                QuickCode = staff.QuickCode,
                Permissions = staff.Permissions
            };
        }

        /// <summary>
        /// Sends each list's records edited after the version the till names for it (all of them
        /// when it names none). Records without a LastEdit are stamped now, so what is added
        /// between syncs goes down on the next one.
        /// </summary>
        private object Sync(Request r)
        {
            var request = JObject.Parse(r.Body);
            var result = new Dictionary<string, object> { ["BusinessProfile"] = BusinessProfile };
            if (request.Value<bool?>("ExtendedSettings") == true)
                result["ExtendedSettings"] = ExtendedSettings;
            Add(result, request, "Products", Products);
            Add(result, request, "ProductCategories", ProductCategories);
            Add(result, request, "Customers", Customers);
            Add(result, request, "CustomerCategories", CustomerCategories);
            Add(result, request, "Discounts", Discounts);
            Add(result, request, "Stores", Stores);
            Add(result, request, "Tables", Tables);
            Add(result, request, "Options2Groups", Options2Groups);
            Add(result, request, "Options2Items", Options2Items);
            return result;
        }

        private static void Add<T>(Dictionary<string, object> result, JObject request, string name, List<T> items) where T : EntityBase
        {
            var version = request[name + "Version"]?.Type == JTokenType.Null ? null : request[name + "Version"]?.ToObject<DateTime?>();
            var since = version?.ToUniversalTime() ?? DateTime.MinValue;
            foreach (var item in items.Where(i => i.LastEdit == null))
                item.LastEdit = UtcDateTime.Now;
            result[name] = items.Where(i => i.LastEdit.Value > since).ToList();
        }

        /// <summary>Marks a record edited here, so the next sync sends it.</summary>
        private static T Edited<T>(T item) where T : EntityBase
        {
            item.LastEdit = UtcDateTime.Now;
            return item;
        }

        private static int NextId<T>(IEnumerable<T> items, Func<T, long> id) => items.Any() ? (int)items.Max(id) + 1 : 1;

        private object SetPrice(Request r)
        {
            var setPrice = JObject.Parse(r.Body);
            var product = FindProduct(setPrice.Value<int>("ProductId"));
            product.Retail = setPrice.Value<decimal>("Retail");
            Edited(product);
            return "";
        }
    }
}
