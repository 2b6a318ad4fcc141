/*
 * Task-returning counterpart of IApiFunctions. Most members match the synchronous ones by name and
 * arguments, but the set differs: sign-in is StoreSignIn, Login, StaffLogin and QuickCodeLogin,
 * RecallByDate exists only in its store-filtered Sale[] form, and ping and Epay products carry an
 * Async suffix. Apart from sign-in, PingAsync, LatestWindowsVersion and GetEpayProductsAsync,
 * every member takes a UserAuth.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.Sales;
using ZenbeNia.Public.Model.Refund;
using ZTapeReport = ZenbeNia.Public.Model.Report.ZTapeReport;

namespace ZenbeNia.Public.AppLogic.Api
{
	public interface IApiFunctionsAsync
	{
		Task<SuccessfulStoreAuthExtended> StoreSignIn(string store, string username, string password);
		/// <summary>
		/// Login takes the same two arguments as the two-argument synchronous StoreSignIn and
		/// returns the same account-owner result.
		/// </summary>
		Task<SuccessfulAccountOwnerAuth> Login(string username, string password);
		Task<SuccessfulStaffAuth> StaffLogin(int accountId, string username, string password, int? storeId);
		Task<SuccessfulStaffAuth> QuickCodeLogin(string profileKey, int accountId, string quickCode, string machineId, int? storeId);
		/// <summary>
		/// RefundItems takes one Payment, while RefundItemsWithPayments takes an array when a
		/// refund is split across several payments.
		/// </summary>
		Task RefundItems(UserAuth auth, Sale sale, RefundItem[] items, Payment payment, int? customerId);
		Task RefundItemsWithPayments(UserAuth auth, Sale sale, RefundItem[] items, Payment[] payments, int? customerId);
		Task<SyncResult2> Sync(UserAuth auth, SyncRequest request);
		Task StaffSignOut(UserAuth auth);
		Task<SalesOverview> SalesOverview(UserAuth auth, bool graphData);
		Task<Sale[]> RecallByIdLoose(UserAuth auth, long id);
		/// <summary>
		/// Only the store-filtered RecallByDate is offered here; a null storeId leaves the store
		/// unspecified.
		/// </summary>
		Task<Sale[]> RecallByDate(UserAuth auth, DateTime from, DateTime to, int? storeId);
		Task<ClosingBalanceResult> CashDrawerClosingBalance(UserAuth auth, ClosingBalance startingBalance);
		Task<Sale> RecallByIdStrict(UserAuth auth, long saleId);
		Task<Sale[]> Parked(UserAuth auth);
		Task<Sale[]> Completed(UserAuth auth);
		Task<Sale[]> SaleSearch(UserAuth auth, string query);
		Task<CustomerDetails> CustomerDetails(UserAuth auth, int customerId, bool includeSales, ChargeAccountTimeLimit? accountLimitLookup);
		Task<CustomerSoldItemSummary[]> CustomerSoldItemSummary(UserAuth auth, int customerId);
		Task<GiftCard> GiftCardPaymentExtended(UserAuth auth, GiftCardPayment payment);
		/// <summary>
		/// GiftCardBalanceExtended returns the whole GiftCard and carries no Obsolete mark, unlike
		/// the decimal-only balance call below.
		/// </summary>
		Task<GiftCard> GiftCardBalanceExtended(UserAuth auth, string cardNumber);
		[Obsolete("Return value not properly tested")]
		Task<decimal> GiftCardBalance(UserAuth auth, string cardNumber);
		Task<GiftCardLedgerItem[]> GiftCardHistory(UserAuth auth, string cardNumber);
		Task<decimal> GiftCardPayment(UserAuth auth, GiftCardPayment payment);
		Task<CustomerCard> CustomerCard(UserAuth auth, int customerId);
		Task<string> PingAsync();
		Task<LatestVersion> LatestWindowsVersion();
		/// <summary>
		/// Centrapay request bodies are untyped dictionaries, so field names and values are not
		/// checked at compile time.
		/// </summary>
		Task<WrappedPaymentResponse> CentraPayCreatePaymentRequest(UserAuth auth, Dictionary<string, object> request);
		Task<WrappedPaymentResponse> CentraPayCheckPaymentStatus(UserAuth auth, string id);
		Task<WrappedCentraPayOpenConnectionResponse> CentraPayOpenConnection(UserAuth auth, Dictionary<string, object> request);
		Task<WrappedCentrapay_PayPaymentResponse> CentraPay_PayPaymentRequest(UserAuth auth, Dictionary<string, object> request);
		Task<WrappedCentrapayCancelPaymentResponse> CentraPayCancelPaymentRequest(UserAuth currentSession, string paymentRequestId);
		Task<List<EpayProduct>> GetEpayProductsAsync(string list);
		/// <summary>
		/// The Guid argument is named deviceId here and registerId in the synchronous contract; it
		/// is passed by position, so the same value reaches either one.
		/// </summary>
		Task<ZTapeReport> RegisterZTape(UserAuth currentSession, Guid deviceId);
		Task<ZTapeReport> TodayZTape(UserAuth currentSession);
		/// <summary>
		/// The refund call takes the request body together with a separate id string.
		/// </summary>
		Task<WrappedPaymentResponse> CentraPayRefundRequest(UserAuth auth, Dictionary<string, object> request, string id);
		Task<ZTapeReport> TodayEpay(UserAuth currentSession);
		Task<List<MembershipProducts>> GetMembershipProducts(UserAuth auth);
		Task<List<CustomersMembershipHistory>> GetCustomersMembershipHistoriesByCustomerId(UserAuth auth, int customerId);
	}
}
