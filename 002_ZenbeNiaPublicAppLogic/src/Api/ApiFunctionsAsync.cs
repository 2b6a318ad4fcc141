/*
 * Exposes synchronous IApiFunctions calls as tasks, and maps request model types to API paths and
 * display names. ApiFunctionsAsync holds one IApiFunctions instance and forwards each call,
 * arguments and results unchanged, through a DoAsyncSafe helper. That helper runs the call on the
 * thread pool and returns a task that completes with the call's result or faults with its
 * exception. No method checks or alters anything, so validation, authentication and HTTP work all
 * happen inside IApiFunctions. ApiFunctionsLookup is separate and keeps no state: given a model
 * type, it returns that endpoint's request path or a label for it.
 */
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Reports;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.Model.Refund;
using ZTapeReport = ZenbeNia.Public.Model.Report.ZTapeReport;
using CashWithdrawal = ZenbeNia.Public.Model.CashDrawer.CashWithdrawal;

namespace ZenbeNia.Public.AppLogic.Api
{
    /// <summary>
    /// Static lookup keyed only on the generic type argument; neither method reads any instance or
    /// stored state.
    /// </summary>
    internal static class ApiFunctionsLookup
    {
        /// <summary>
        /// Returns only the path part of the full API address for model type T, for example the
        /// path ending in sale/process when T is Sale; AbsolutePath drops the scheme, host and
        /// query.
        /// </summary>
        public static string For<T>(Settings.ISystemSettings systemSettings)
        {
            // An empty action marks that no mapping was found; each test below compares exact
            // types, so a subclass of a listed model does not match.
            var action = string.Empty;

            if (typeof(T) == typeof(Sale))
            {
                action = "sale/process";
            }

            if (typeof(T) == typeof(StaffEvent))
            {
                action = "staff/event";
            }

            if (typeof(T) == typeof(StartingBalance))
            {
                action = "cashdrawer/startingbalance";
            }

            if (typeof(T) == typeof(CashWithdrawal))
            {
                action = "cashdrawer/cashwithdrawal";
            }

            if (typeof(T) == typeof(SetPrice))
            {
                action = "products/setprice";
            }


            if (typeof(T) == typeof(EmailReceipt))
            {
                action = "sale/emailreceipthtml";
            }

            if (typeof(T) == typeof(CustomerAccountPayment))
            {
                action = "Customer/PayChargeAccount";
            }

            // Any type not listed above, such as ClosingBalance, fails here with a plain Exception
            // instead of producing an empty path.
            if (string.IsNullOrEmpty(action))
                throw new Exception("Not found");

            // The settings decide the base address, and only the path of the built URI is kept.
            var url = EnvironmentHelper.BuildApiUri(systemSettings, action);

            return url.AbsolutePath;
        }

        /// <summary>
        /// Gives a readable label for four model types and never throws.
        /// </summary>
        public static string NameFor<T>()
        {
            if (typeof(T) == typeof(Sale))
            {
                return "Sale";
            }

            if (typeof(T) == typeof(StaffEvent))
            {
                return "Staff Action";
            }

            if (typeof(T) == typeof(SetPrice))
            {
                return "Price Update";
            }

            if (typeof(T) == typeof(StartingBalance))
            {
                return "Cash Drawer Open";
            }

            // Any other type falls back to Type.ToString, which includes the namespace, e.g.
            // ZenbeNia.Public.Model.CashDrawer.CashWithdrawal for the aliased CashWithdrawal.
            return typeof(T).ToString();
        }
    }

    public class ApiFunctionsAsync : IApiFunctionsAsync
    {
        /// <summary>
        /// The only dependency; every method except CentraPayRefundRequest calls it inside a worker
        /// thread.
        /// </summary>
        readonly IApiFunctions _apiFunctions;

        public ApiFunctionsAsync(IApiFunctions apiFunctions)
        {
            _apiFunctions = apiFunctions;
        }

        /// <summary>
        /// Store sign-in with store, user name and password; the extended auth result comes
        /// straight from IApiFunctions.
        /// </summary>
        public Task<SuccessfulStoreAuthExtended> StoreSignIn(string store, string username, string password)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.StoreSignIn(store, username, password);
            });
        }

        /// <summary>
        /// Account-owner login calls the two-argument StoreSignIn overload, not a separate login
        /// method, and returns its SuccessfulAccountOwnerAuth result.
        /// </summary>
        public Task<SuccessfulAccountOwnerAuth> Login(string username, string password)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.StoreSignIn(username, password);
            });
        }
        
        /// <summary>
        /// A null storeId is passed through as is; IApiFunctions.StaffSignIn decides what it means.
        /// </summary>
        public Task<SuccessfulStaffAuth> StaffLogin(int accountId, string username, string password, int? storeId)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.StaffSignIn(accountId, username, password, storeId);
            });
        }

        /// <summary>
        /// Wrapped via the Action overload, so the task carries no result and only reports
        /// completion or the thrown exception.
        /// </summary>
        public Task RefundItems(UserAuth auth, Sale sale, RefundItem[] items, Payment payment, int? customerId)
        {
            return DoAsyncSafe(() =>
            {
                this._apiFunctions.RefundItems(auth, sale, items, payment, customerId);
            });
        }

        public Task<SyncResult2> Sync(UserAuth auth, SyncRequest request)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.Sync(auth, request);
            });
        }

        public Task StaffSignOut(UserAuth auth)
        {
            return DoAsyncSafe(() =>
            {
                this._apiFunctions.StaffSignOut(auth);
            });
        }

        public Task<SalesOverview> SalesOverview(UserAuth auth, bool graphData)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.SalesOverview(auth, graphData);
            });
        }

        /// <summary>
        /// Loose recall yields an array of sales for an id, while RecallByIdStrict below yields a
        /// single sale; both forward the id untouched.
        /// </summary>
        public Task<Sale[]> RecallByIdLoose(UserAuth auth, long id)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.RecallByIdLoose(auth, id);
            });
        }

        /// <summary>
        /// The from/to range and optional store are forwarded unchanged; no check of their order is
        /// made here.
        /// </summary>
        public Task<Sale[]> RecallByDate(UserAuth auth, DateTime from, DateTime to, int? storeId)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.RecallByDate(auth, from, to, storeId);
            });
        }

        /// <summary>
        /// Awaits the wrapper instead of returning its task; the outcome is the same, with only an
        /// extra async state machine. The ClosingBalance argument is passed through unchanged.
        /// </summary>
        public async Task<ClosingBalanceResult> CashDrawerClosingBalance(UserAuth auth, ClosingBalance startingBalance)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CashDrawerClosingBalance(auth, startingBalance);
            });
        }

        public async Task<Sale> RecallByIdStrict(UserAuth auth, long saleId)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.RecallByIdStrict(auth, saleId);
            });
        }

        public async Task<Sale[]> Parked(UserAuth auth)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.Parked(auth);
            });
        }

        public async Task<Sale[]> Completed(UserAuth auth)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.Completed(auth);
            });
        }

        public async Task<Sale[]> SaleSearch(UserAuth auth, string query)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.SaleSearch(auth, query);
            });
        }

        public async Task<CustomerDetails> CustomerDetails(UserAuth auth, int customerId, bool includeSales, ChargeAccountTimeLimit? accountLimitLookup)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CustomerDetails(auth, customerId, includeSales, accountLimitLookup);
            });
        }

        public async Task<CustomerSoldItemSummary[]> CustomerSoldItemSummary(UserAuth auth, int customerId)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CustomerSoldItemSummary(auth, customerId);
            });
        }

        public async Task<GiftCard> GiftCardPaymentExtended(UserAuth auth, GiftCardPayment payment)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.GiftCardPaymentExtended(auth, payment);
            });
        }

        public async Task<GiftCard> GiftCardBalanceExtended(UserAuth auth, string cardNumber)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.GiftCardBalanceExtended(auth, cardNumber);
            });
        }

        /// <summary>
        /// Returns only the decimal balance; GiftCardBalanceExtended above returns the whole
        /// GiftCard for the same card number.
        /// </summary>
        public async Task<decimal> GiftCardBalance(UserAuth auth, string cardNumber)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.GiftCardBalance(auth, cardNumber);
            });
        }

        public async Task<GiftCardLedgerItem[]> GiftCardHistory(UserAuth auth, string cardNumber)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.GiftCardHistory(auth, cardNumber);
            });
        }

        /// <summary>
        /// Returns a decimal; GiftCardPaymentExtended sends the same GiftCardPayment but returns
        /// the GiftCard.
        /// </summary>
        public async Task<decimal> GiftCardPayment(UserAuth auth, GiftCardPayment payment)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.GiftCardPayment(auth, payment);
            });
        }

        public async Task<CustomerCard> CustomerCard(UserAuth auth, int customerId)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CustomerCard(auth, customerId);
            });
        }

        /// <summary>
        /// Sends the device id along with the auth; TodayZTape and TodayEpay below take only the
        /// auth.
        /// </summary>
        public async Task<ZTapeReport> RegisterZTape(UserAuth auth, Guid deviceId)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.RegisterZTape(auth, deviceId);
            });
        }

        public async Task<ZTapeReport> TodayZTape(UserAuth auth)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.TodayZTape(auth);
            });
        }

        public async Task<ZTapeReport> TodayEpay(UserAuth auth)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.TodayEpay(auth);
            });
        }

       
        #region centrapay
        /// <summary>
        /// The request is an untyped dictionary of fields, forwarded as is to IApiFunctions.
        /// </summary>
        public async Task<WrappedPaymentResponse> CentraPayCreatePaymentRequest(UserAuth auth, Dictionary<string, object> request)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CentraPayCreatePaymentRequest(auth, request);
            });
        }

        public async Task<WrappedPaymentResponse> CentraPayCheckPaymentStatus(UserAuth auth, string id)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CentraPayCheckPaymentStatus(auth, id);
            });
        }

        /// <summary>
        /// Unlike its neighbours, awaits a task that IApiFunctions returns itself, so no worker
        /// thread is added here; because the method is async, any exception still ends up in the
        /// returned task.
        /// </summary>
        public async Task<WrappedPaymentResponse> CentraPayRefundRequest(UserAuth auth, Dictionary<string, object> request, string id)
        {
            return await this._apiFunctions.CentraPayRefundRequest(auth, request, id);
        }

        public async Task<WrappedCentraPayOpenConnectionResponse> CentraPayOpenConnection(UserAuth auth, Dictionary<string, object> request)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CentraPayOpenConnection(auth, request);
            });
        }

        public async Task<WrappedCentrapay_PayPaymentResponse> CentraPay_PayPaymentRequest(UserAuth auth, Dictionary<string, object> request)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CentraPay_PayPaymentRequest(auth, request);
            });
        }

        public async Task<WrappedCentrapayCancelPaymentResponse > CentraPayCancelPaymentRequest(UserAuth auth, string paymentRequestId)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.CentraPayCancelPaymentRequest(auth, paymentRequestId);
            });
        }

        #endregion
        #region cortana
        /// <summary>
        /// Returns the string from IApiFunctions.Ping, fetched on a worker thread.
        /// </summary>
        public async Task<string> PingAsync()
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.Ping();
            });
        }
        #endregion
        #region Utilitly

        /// <summary>
        /// Asks IApiFunctions for the latest Windows version record.
        /// </summary>
        public async Task<LatestVersion> LatestWindowsVersion()
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.LatestWindowsVersion();
            });
        }

        #endregion

        #region epay
        /// <summary>
        /// The list string is forwarded as is; IApiFunctions.GetEpayProducts defines its format.
        /// </summary>
        public async Task<List<EpayProduct>> GetEpayProductsAsync(string list)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.GetEpayProducts(list);
            });
        }


        #endregion
        /// <summary>
        /// Runs a blocking function on the thread pool and returns a task that completes with its
        /// return value or faults with whatever it throws, so an awaiting caller gets the original
        /// exception rethrown. The Task.Run task itself is not kept; the TaskCompletionSource task
        /// is the only handle the caller sees.
        /// </summary>
        static Task<T> DoAsyncSafe<T>(Func<T> action)
        {
            var tcs = new TaskCompletionSource<T>();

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

        /// <summary>
        /// Variant for calls with no result; it completes a TaskCompletionSource&lt;object&gt; with
        /// null and hands its task back typed as plain Task.
        /// </summary>
        static Task DoAsyncSafe(Action action)
        {
            var tcs = new TaskCompletionSource<object>();

            Task.Run(() =>
            {
                try
                {
                    action.Invoke();
                    tcs.TrySetResult(null);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });

            return tcs.Task;
        }

        #region Pos Service Methods
        /// <summary>
        /// Quick-code staff sign-in, keyed by profile key and machine id instead of user name and
        /// password; storeId may be null.
        /// </summary>
        public async Task<SuccessfulStaffAuth> QuickCodeLogin(string profileKey, int accountId, string quickCode, string machineId, int? storeId)
        {
            return await DoAsyncSafe(() =>
            {
                return this._apiFunctions.QuickCodeSignIn(profileKey, accountId, quickCode, machineId, storeId);
            });
        }

        /// <summary>
        /// Like RefundItems, but takes an array of payments for one refund.
        /// </summary>
        public Task RefundItemsWithPayments(UserAuth auth, Sale sale, RefundItem[] items, Payment[] payments, int? customerId)
        {
            return DoAsyncSafe(() =>
            {
                this._apiFunctions.RefundItemsWithPayments(auth, sale, items, payments, customerId);
            });
        }

        /// <summary>
        /// Returns the list from IApiFunctions unchanged.
        /// </summary>
        public Task<List<MembershipProducts>> GetMembershipProducts(UserAuth auth)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.GetMembershipProducts(auth);
            });
        }

        public Task<List<CustomersMembershipHistory>> GetCustomersMembershipHistoriesByCustomerId(UserAuth auth, int customerId)
        {
            return DoAsyncSafe(() =>
            {
                return this._apiFunctions.GetCustomersMembershipHistoriesByCustomerId(auth, customerId);
            });
        }

        #endregion
    }
}
