/*
 * Synchronous contract for the back-end calls a till makes: sign-in in several forms, sync, sales
 * overview, recall and search, refunds, cash drawer closing, customer lookups, gift cards, Z-tape
 * reports, Centrapay payment steps, Epay products and memberships. Apart from the sign-in methods,
 * Ping, LatestWindowsVersion and GetEpayProducts, every member takes a UserAuth as its first
 * argument. CentraPayRefundRequest is the one member here that returns a Task.
 */
using System;
using System.Collections.Generic;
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
	public interface IApiFunctions
	{
		/// <summary>
		/// The two-argument StoreSignIn returns an account-owner result, while the three-argument
		/// overload below adds a username and returns the extended store result.
		/// </summary>
		SuccessfulAccountOwnerAuth StoreSignIn(string storeName, string password);
		SuccessfulStoreAuthExtended StoreSignIn(string store, string username, string password);
		/// <summary>
		/// storeId is nullable, so a staff sign-in can be made without naming a store.
		/// </summary>
		SuccessfulStaffAuth StaffSignIn(int accountId, string username, string password, int? storeId);
		SyncResult2 Sync(UserAuth auth, SyncRequest request);
		SalesOverview SalesOverview(UserAuth auth, bool graphData);
		ClosingBalanceResult CashDrawerClosingBalance(UserAuth auth, ClosingBalance closingBalance);
		/// <summary>
		/// This RecallByDate overload returns lightweight SaleRecallItem entries; the overload that
		/// also takes a storeId returns full Sale objects.
		/// </summary>
		SaleRecallItem[] RecallByDate(UserAuth auth, DateTime from, DateTime to);
		void StaffSignOut(UserAuth auth);
		/// <summary>
		/// RefundItems takes one Payment; RefundItemsWithPayments below takes an array for refunds
		/// split across payments.
		/// </summary>
		void RefundItems(UserAuth auth, Sale sale, RefundItem[] items, Payment payment, int? customerId);
		void RefundItemsWithPayments(UserAuth auth, Sale sale, RefundItem[] items, Payment[] payments, int? customerId);
		/// <summary>
		/// The loose recall returns an array of possible matches, while the strict recall returns a
		/// single Sale for the id.
		/// </summary>
		Sale[] RecallByIdLoose(UserAuth auth, long id);
		Sale RecallByIdStrict(UserAuth auth, long id);
		Sale[] RecallByDate(UserAuth auth, DateTime from, DateTime to, int? storeId);
		void PointInfo(UserAuth auth, PointInfo pointInfo);
		Sale[] Parked(UserAuth auth);
		Sale[] Completed(UserAuth auth);
		CustomerDetails CustomerDetails(UserAuth auth, int customerId, bool includeSales, ChargeAccountTimeLimit? accountLimitLookup);
		Sale[] SaleSearch(UserAuth auth, string query);
		CustomerSoldItemSummary[] CustomerSoldItemSummary(UserAuth auth, int customerId);
		/// <summary>
		/// The Extended gift card calls return the whole GiftCard, while GiftCardBalance and
		/// GiftCardPayment return only a decimal amount.
		/// </summary>
		GiftCard GiftCardPaymentExtended(UserAuth auth, GiftCardPayment payment);
		GiftCard GiftCardBalanceExtended(UserAuth auth, string cardNumber);
		decimal GiftCardBalance(UserAuth auth, string cardNumber);
		decimal GiftCardPayment(UserAuth auth, GiftCardPayment payment);
		GiftCardLedgerItem[] GiftCardHistory(UserAuth auth, string cardNumber);
		ZTapeReport RegisterZTape(UserAuth auth, Guid registerId);
		ZTapeReport TodayZTape(UserAuth currentSession);
		ZTapeReport TodayEpay(UserAuth currentSession);
		CustomerCard CustomerCard(UserAuth auth, int customerId);
		string Ping();
		LatestVersion LatestWindowsVersion();
		SuccessfulStaffAuth QuickCodeSignIn(string profileKey, int accountId, string quickCode, string machineId, int? storeId);
		/// <summary>
		/// Centrapay request bodies are untyped string-to-object dictionaries, so the field names
		/// and values are not checked at compile time.
		/// </summary>
		WrappedPaymentResponse CentraPayCreatePaymentRequest(UserAuth auth, Dictionary<string, object> request);
		WrappedPaymentResponse CentraPayCheckPaymentStatus(UserAuth auth, string id);
		List<EpayProduct> GetEpayProducts(string list);
		/// <summary>
		/// Unlike its neighbours, the refund request returns a Task and has to be awaited even
		/// through this synchronous contract.
		/// </summary>
		System.Threading.Tasks.Task<WrappedPaymentResponse> CentraPayRefundRequest(UserAuth auth, Dictionary<string, object> request, string id);
		WrappedCentraPayOpenConnectionResponse CentraPayOpenConnection(UserAuth auth, Dictionary<string, object> request);
		WrappedCentrapay_PayPaymentResponse CentraPay_PayPaymentRequest(UserAuth auth, Dictionary<string, object> request);
		WrappedCentrapayCancelPaymentResponse CentraPayCancelPaymentRequest(UserAuth auth, string paymentRequestId);
		List<MembershipProducts> GetMembershipProducts(UserAuth auth);
		List<CustomersMembershipHistory> GetCustomersMembershipHistoriesByCustomerId(UserAuth auth, int customerId);
	}
}
