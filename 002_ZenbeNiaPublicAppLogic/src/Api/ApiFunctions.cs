/*
 * Maps each server operation to a route and a request type, and sends it through a client from
 * IApiClientFactory. The private Get and Post helpers build the URI from the system settings and a
 * route template. The overloads that take a UserAuth go through CreateAuthClient, which refuses to
 * run without a signed-in user holding an access key. Sign-in, ping, version and product-list
 * calls use the helpers that set no Auth. Errors come straight from ApiClient, so callers see
 * ApiException, InvalidPasswordException, or the underlying web and JSON exceptions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.Sales;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Refund;
using ZTapeReport = ZenbeNia.Public.Model.Report.ZTapeReport;

namespace ZenbeNia.Public.AppLogic.Api
{
    public class ApiFunctions : IApiFunctions
    {
        private readonly IApiClientFactory _apiClientFactory;
        private readonly ISystemSettings _systemSettings;

        public ApiFunctions(IApiClientFactory apiClientFactory, ISystemSettings systemSettings)
        {
            _apiClientFactory = apiClientFactory;
            _systemSettings = systemSettings;
        }

        private IApiClient CreateClient()
        {
            return _apiClientFactory.CreateClient();
        }

        /// <summary>
        /// The client is fetched first, then each check throws a plain Exception: null auth means
        /// signed out, and an empty access key means an offline sign-in. Auth is set only after
        /// both checks pass, so AddAuth will attach the cookie.
        /// </summary>
        private IApiClient CreateAuthClient(UserAuth auth)
        {
            var apiClient = _apiClientFactory.CreateClient();

            if (auth == null)
            {
                throw new Exception("Cannot perform action while signed out");
            }

            if(string.IsNullOrEmpty(auth.AccessKey))
            {
                throw new Exception("Cannot perform action while sign in offline");
            }
            
            apiClient.Auth = auth;
            return apiClient;
        }

        /// <summary>
        /// Sets no Auth on the client, which suits calls made before sign-in. Any controllerFormat
        /// values are passed to BuildApiUri together with the route template.
        /// </summary>
        private T2 Post<T1, T2>(T1 data, string controller, params object[] controllerFormat)
        {
            var apiClient = CreateClient();
            var uri = EnvironmentHelper.BuildApiUri(_systemSettings, controller, controllerFormat);

            return apiClient.Post<T1, T2>(uri, data);
        }

        private T2 Post<T1, T2>(UserAuth auth, T1 data, string controller, params object[] controllerFormat)
        {
            var apiClient = CreateAuthClient(auth);
            var uri = EnvironmentHelper.BuildApiUri(_systemSettings, controller, controllerFormat);

            return apiClient.Post<T1, T2>(uri, data);
        }

        /// <summary>
        /// The reply is drained and discarded by ApiClient, so this returns nothing.
        /// </summary>
        private void Post<T1>(UserAuth auth, T1 data, string controller, params object[] controllerFormat)
        {
            var apiClient = CreateAuthClient(auth);
            var uri = EnvironmentHelper.BuildApiUri(_systemSettings, controller, controllerFormat);

            apiClient.Post(uri, data);
        }

        private T1 Get<T1>(string controller, params object[] controllerFormat)
        {
            var apiClient = CreateClient();
            var uri = EnvironmentHelper.BuildApiUri(_systemSettings, controller, controllerFormat);

            return apiClient.Get<T1>(uri);
        }

        private T1 Get<T1>(UserAuth auth, string controller, params object[] controllerFormat)
        {
            var apiClient = CreateAuthClient(auth);
            var uri = EnvironmentHelper.BuildApiUri(_systemSettings, controller, controllerFormat);

            return apiClient.Get<T1>(uri);
        }

        public SuccessfulAccountOwnerAuth StoreSignIn(string storeName, string password)
        {
            var request = new StoreSignIn
            {
                Store = storeName,
                Password = password
            };

            return Post<StoreSignIn, SuccessfulAccountOwnerAuth>(request, "signin/store");
        }

        public SuccessfulStoreAuthExtended StoreSignIn(string store, string username, string password)
        {
            var request = new StoreExtendedSignIn()
            {
                Store = store,
                Username = username,
                Password = password,
            };

            return Post<StoreExtendedSignIn, SuccessfulStoreAuthExtended>(request, "signin/StoreExtended");
        }

        /// <summary>
        /// A null storeId falls back to the main store's id. QuickCodeSignIn, by contrast, sends a
        /// null storeId through unchanged.
        /// </summary>
        public SuccessfulStaffAuth StaffSignIn(int accountId, string username, string password, int? storeId)
        {
            var request = new StaffSignIn
            {
                AccountId = accountId,
                Username = username,
                Password = password,
                StoreId = storeId ?? Store.MainStore.Id
            };

            return Post<StaffSignIn, SuccessfulStaffAuth>(request, "signin/staff");
        }
        
        public SyncResult2 Sync(UserAuth auth, SyncRequest request)
        {
            return Post<SyncRequest, SyncResult2>(auth, request, "sync/v2");
        }
        
        public SalesOverview SalesOverview(UserAuth auth, bool graphData)
        {
            // The graphData query flag is added only when it is true. False sends the plain route
            // with no flag.
            if (graphData)
            {
                return Get<SalesOverview>(auth, $"reports/overview?graphData=true");
            }

            return Get<SalesOverview>(auth, $"reports/overview");
        }

        public ClosingBalanceResult CashDrawerClosingBalance(UserAuth auth, ClosingBalance closingBalance)
        {
            return Post<ClosingBalance, ClosingBalanceResult>(auth, closingBalance, "CashDrawer/ClosingBalance");
        }

        /// <summary>
        /// This overload posts to Sale/RecallByDate and reads SaleRecallItem records. The overload
        /// that takes storeId uses another route and returns Sale objects.
        /// </summary>
        public SaleRecallItem[] RecallByDate(UserAuth auth, DateTime from, DateTime to)
        {
            return Post<RecallByDateRequest, SaleRecallItem[]>(auth, new RecallByDateRequest
            {
                From = new LocalDateTime(from),
                To = new LocalDateTime(to)
            }, "Sale/RecallByDate");
        }

        public void StaffSignOut(UserAuth auth)
        {
            // Requested as string, so the reply is taken raw instead of being parsed as JSON, then
            // discarded.
            Get<string>(auth, "signout");
        }

        public void RefundItems(UserAuth auth, Sale sale, RefundItem[] items, Payment payment, int? customerId)
        {
            // A sale with no Id sends nothing and returns quietly. Otherwise the reply is read as
            // a raw string and dropped, with UseFlags set to true.
            if (sale.Id.HasValue)
            {
                Post<RefundRequest, string>(auth, new RefundRequest
                {
                    SaleId = sale.Id.Value,
                    Items = items,
                    Payment = payment,
                    CustomerId = customerId,
                    UseFlags = true,
                }, "Sale/RefundItems");
            }
        }
        
        /// <summary>
        /// Multi-payment variant of RefundItems. It has the same skip for a sale with no Id and
        /// posts the payment array to its own route.
        /// </summary>
        public void RefundItemsWithPayments(UserAuth auth, Sale sale, RefundItem[] items, Payment[] payments, int? customerId)
        {
            if (sale.Id.HasValue)
            {
                Post<RefundRequestMultiPayment, string>(auth, new RefundRequestMultiPayment
                {
                    SaleId = sale.Id.Value,
                    Items = items,
                    Payments = payments,
                    CustomerId = customerId,
                    UseFlags = true,
                }, "Sale/RefundItemsWithPayments");
            }
        }

        /// <summary>
        /// Loose recall reads an array of sales for the id, while RecallByIdStrict reads a single
        /// Sale.
        /// </summary>
        public Sale[] RecallByIdLoose(UserAuth auth, long id)
        {
            return Get<Sale[]>(auth, $"Sale/LooseRecall?id={id}");
        }

        public Sale RecallByIdStrict(UserAuth auth, long id)
        {
            return Get<Sale>(auth, $"Sale/StrictRecall?id={id}");
        }

        /// <summary>
        /// StoreId may be null and is posted as such.
        /// </summary>
        public Sale[] RecallByDate(UserAuth auth, DateTime from, DateTime to, int? storeId)
        {
            return Post<RecallByDateRequest, Sale[]>(auth, new RecallByDateRequest
            {
                From = new LocalDateTime(from),
                To = new LocalDateTime(to),
                StoreId = storeId
            }, "Sale/RecallByDateAndStore");
        }

        public void PointInfo(UserAuth auth, PointInfo pointInfo)
        {
            Post<PointInfo>(auth, pointInfo, "Generic/PointInfo");
        }

        public Sale[] Parked(UserAuth auth)
        {
            return Get<Sale[]>(auth, "SaleHistory/Parked");
        }

        public Sale[] Completed(UserAuth auth)
        {
            return Get<Sale[]>(auth, "SaleHistory/Completed");
        }

        public CustomerDetails CustomerDetails(UserAuth auth, int customerId, bool sales, ChargeAccountTimeLimit? accountLimitLookup)
        {
            // A null or zero-valued accountLimitLookup leaves the parameter off; otherwise its
            // integer value is appended. For customer 5, sales true and a lookup of value 2, the
            // route is Customer/CurrentDetails?customerId=5&sales=True&accountLimitLookup=2,
            // because a bool interpolates as True.
            var finalAccountLookupValue = (accountLimitLookup == null || accountLimitLookup == 0) ? string.Empty : "&accountLimitLookup=" + (int)accountLimitLookup.Value;
            return Get<CustomerDetails>(auth, $"Customer/CurrentDetails?customerId={customerId}&sales={sales}{finalAccountLookupValue}");
        }

        public CustomerSoldItemSummary[] CustomerSoldItemSummary(UserAuth auth, int customerId)
        {
            return Get<CustomerSoldItemSummary[]>(auth, $"Customer/GetProductSoldSummary?customerId={customerId}");
        }

        public Sale[] SaleSearch(UserAuth auth, string query)
        {
            // The query is passed as a format argument for BuildApiUri to place into {0}, not
            // interpolated into the string before the call.
            return Get<Sale[]>(auth, "salehistory/search?query={0}", query);
        }

        public GiftCard GiftCardPaymentExtended(UserAuth auth, GiftCardPayment payment)
        {
            return Post<GiftCardPayment, GiftCard>(auth, payment, "giftcard/paymentextended");
        }
        
        public GiftCard GiftCardBalanceExtended(UserAuth auth, string cardNumber)
        {
            return Get<GiftCard>(auth, "giftcard/balanceextended?cardNumber={0}", cardNumber);
        }

        /// <summary>
        /// The body is parsed as a JSON number into a decimal. GiftCardBalanceExtended reads a full
        /// GiftCard instead.
        /// </summary>
        public decimal GiftCardBalance(UserAuth auth, string cardNumber)
        {
            return Get<decimal>(auth, "giftcard/balance?cardNumber={0}", cardNumber);
        }

        public GiftCardLedgerItem[] GiftCardHistory(UserAuth auth, string cardNumber)
        {
            return Get<GiftCardLedgerItem[]>(auth, "giftcard/history?cardNumber={0}", cardNumber);
        }

        /// <summary>
        /// Reads back a decimal. GiftCardPaymentExtended posts the same request type but reads a
        /// GiftCard.
        /// </summary>
        public decimal GiftCardPayment(UserAuth auth, GiftCardPayment payment)
        {
            return Post<GiftCardPayment, decimal>(auth, payment, "giftcard/payment");
        }

        public ZTapeReport RegisterZTape(UserAuth auth, Guid registerId)
        {
            // The Guid goes into the query in its default hyphenated form.
            return Get<ZTapeReport>(auth, $"Reports/RegisterZTape?pointId={registerId}");
        }

        public ZTapeReport TodayZTape(UserAuth auth)
        {
            return Get<ZTapeReport>(auth, $"Reports/TodayZTape");
        }
        
        public ZTapeReport TodayEpay(UserAuth auth)
        {
            return Get<ZTapeReport>(auth, $"Reports/TodayEpay");
        }

        public CustomerCard CustomerCard(UserAuth auth, int customerId)
        {
            return Get<CustomerCard>(auth, $"customer/card/{customerId}");
        }

        public string Ping()
        {
            // Goes through the helper that sets no Auth. Because it is requested as string, the
            // body is returned raw.
            return Get<string>("ping");
        }

        public LatestVersion LatestWindowsVersion()
        {
            return Get<LatestVersion>("Generic/LatestWindowsVersion");
        }

        public List<EpayProduct> GetEpayProducts(string list)
        {
            // A null list name falls back to "Australia".
            return Get<List<EpayProduct>>("epay/products?list={0}", list ?? "Australia");
        }

        public WrappedPaymentResponse CentraPayCreatePaymentRequest(UserAuth auth, Dictionary<string, object> request)
        {
            return Post<Dictionary<string, object>, WrappedPaymentResponse>(auth, request, "centrapay/CreatePaymentRequest");
        }

        public async Task<WrappedPaymentResponse> CentraPayRefundRequest(UserAuth auth, Dictionary<string, object> request, string Id)
        {
            // Runs the synchronous Post on the thread pool so the caller can await it. The id is
            // added to the route as a query value.
            return await Task.Run<WrappedPaymentResponse>(() =>
                Post<Dictionary<string, object>, WrappedPaymentResponse>(auth, request, $"centrapay/RefundPaymentRequest?id={Id}")
            );
        }

        public WrappedPaymentResponse CentraPayCheckPaymentStatus(UserAuth auth, string id)
        {
            // Builds its own client instead of using the Get helper, so it can raise the timeout
            // from 20000 ms to 62000 ms before the request is created. The id is appended to the
            // path, not the query.
            var apiClient = CreateAuthClient(auth);
            apiClient.Timeout = 62000;
            
            var uri = EnvironmentHelper.BuildApiUri(_systemSettings, "centrapay/CheckStatus/" + id);
            return apiClient.Get<WrappedPaymentResponse>(uri);
        }

        public WrappedCentraPayOpenConnectionResponse CentraPayOpenConnection(UserAuth auth, Dictionary<string, object> request)
        {
            return Post<Dictionary<string, object>, WrappedCentraPayOpenConnectionResponse>(auth, request, "centrapay/OpenConnection");
        }

        public WrappedCentrapay_PayPaymentResponse CentraPay_PayPaymentRequest(UserAuth auth, Dictionary<string, object> request)
        {
            return Post<Dictionary<string, object>, WrappedCentrapay_PayPaymentResponse>(auth, request, $"centrapay/PayPaymentRequest");
        }

        public WrappedCentrapayCancelPaymentResponse CentraPayCancelPaymentRequest(UserAuth auth, string paymentRequestId)
        {
            // Json.NET serializes the null body as the literal null, so the request's only data is
            // the id in the query string.
            return Post<Dictionary<string, object>, WrappedCentrapayCancelPaymentResponse>(auth, null, $"centrapay/CancelPaymentRequest?paymentRequestId={paymentRequestId}");
        }

        public SuccessfulStaffAuth QuickCodeSignIn(string profileKey, int accountId, string quickCode, string machineId, int? storeId)
        {
            // StoreId is passed through as given, null included.
            var request = new StaffQuickCodeSignIn
            {
                AccountId = accountId,
                ProfileAccessKey = profileKey,
                QuickCode = quickCode,
                MachineId = machineId,
                StoreId = storeId
            };
            return Post<StaffQuickCodeSignIn, SuccessfulStaffAuth>(request, "signin/quickcode");
        }
        
        public List<Model.MembershipProducts> GetMembershipProducts(UserAuth auth)
        {
            return Get<List<Model.MembershipProducts>>(auth, "MembershipProducts/MembershipProducts");
        }
        
        public List<CustomersMembershipHistory> GetCustomersMembershipHistoriesByCustomerId(UserAuth auth, int customerId)
        {
            // The customer id goes into the query string of an authenticated GET, and the list is
            // returned as the server sends it.
            return Get<List<CustomersMembershipHistory>>(auth, $"CustomerMembershipHistory/CustomerMembershipHistoryDetails?customerId={customerId}");
        }
    }
}
