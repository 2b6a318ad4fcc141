/*
 * Exposes the blocking calls of ApiFunctionsBase as tasks by running each one on a task started
 * through Task.Factory.StartNew and bridging it to a TaskCompletionSource. The returned task
 * completes with the call's result, or faults with the exception it threw, so awaiting it rethrows
 * API errors on the caller's side.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.CashDrawer;
namespace ZenbeNia.Public.AppLogic.Api
{
	public static class AsyncApi
    {
		public static Task<SuccessfulStoreAuth> Login(string username, string password)
		{
			return DoAsyncSafe(() => ApiFunctionsBase.StoreSignIn(username, password));
        }

        public static Task<SuccessfulStaffAuth> StaffLogin(int accountId, string username, string password)
        {
            return DoAsyncSafe(() => ApiFunctionsBase.StaffSignIn(accountId, username, password));
        }

		public static Task<SyncResult> Sync(SyncRequest request)
        {
            return DoAsyncSafe(() => ApiFunctionsBase.Sync(request));
        }

        public static Task StaffSignOut()
        {
            // The method group binds to the Action overload because StaffSignOut returns void.
            return DoAsyncSafe(ApiFunctionsBase.StaffSignOut);
        }

		public static Task<SalesOverview> SalesOverview(bool graphData)
        {
            return DoAsyncSafe(() => ApiFunctionsBase.SalesOverview(graphData));
        }

        //these don't actually return anything, but they should throw exceptions if something went wrong
		public static async Task CashDrawerStartingBalance(StartingBalance startingBalance)
        {
			await DoAsyncSafe(() => ApiFunctionsBase.CashDrawerStartingBalance(startingBalance));
        }

        public static async Task CashDrawerClosingBalance(ClosingBalance startingBalance)
        {
            await DoAsyncSafe(() => ApiFunctionsBase.CashDrawerClosingBalance(startingBalance));
        }

		public static async Task<Version> LatestVersion() {
			// The lambda returns a value, so this picks the Func<T> overload.
			return await DoAsyncSafe(() => ApiFunctionsBase.LatestVersion());
		}

        /// <summary>
        /// Exceptions are caught inside the started task and moved onto tcs.Task, which is the task
        /// callers await.
        /// </summary>
        static Task<T> DoAsyncSafe<T>(Func<T> action)
        {
            var tcs = new TaskCompletionSource<T>();
            Task.Factory.StartNew(() => {
                try {
                    tcs.TrySetResult(action());
                } catch (Exception ex) {
                    tcs.SetException(ex);
                }
            });
            return tcs.Task;
        }

		/// <summary>
		/// Void counterpart that completes with a null object once the action returns, so callers
		/// see a plain Task.
		/// </summary>
		static Task DoAsyncSafe(Action action)
		{
			var tcs = new TaskCompletionSource<object>();
            Task.Factory.StartNew(() => {
                try {
                    action();
                    tcs.TrySetResult(null);
                } catch (Exception ex) {
                    tcs.SetException(ex);
                }
            });
			return tcs.Task;
		}
    }
}
