/*
 * Drives the refund workflow as a chain of async dialogs, each added to the main window and shown
 * with the sale and completion callback passed along. Start checks the sale and opens refund
 * method selection. A full refund goes straight to payment method selection with every item
 * checked at its full quantity, while a partial refund first opens item selection. Once a payment
 * is accepted, the cash drawer balance is updated before the submit dialog opens.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
	public static class RefundProcess
	{
		public static void Start(Sale sale, Action refundCompleted)
		{
			if (sale == null || sale.Items == null || sale.Items.Count == 0)
			{
				ErrorMessageBox.ShowAsync("Refund Error", "Sale is empty.");
				return;
			}

			// Every item needs an ItemId, and a single missing id rejects the whole sale.
			if (sale.Items.Any(si => !si.ItemId.HasValue))
			{
				ErrorMessageBox.ShowAsync("Refund Error", "Cannot refund with old data.");
				return;
			}

			var r = new RefundMethodSelect();
			MainWindow.Current.AddAsyncDialog(r);
			r.ShowAsync(sale, refundCompleted);
		}

		public static void GoBack(Sale sale, Action refundCompleted, RefundItemViewModel[] items = null)
		{
			Start(sale, refundCompleted);
		}

		internal static void FullRefund(Sale sale, Action refundCompleted)
		{
			var r = new RefundPaymentMethodSelect();
			MainWindow.Current.AddAsyncDialog(r);
			r.ShowAsync(sale, refundCompleted, sale.Items.Select(i => new RefundItemViewModel(i){ QuantityToRefund = i.Quantity, IsChecked = true}).ToArray());
		}

		internal static void PartialRefund(Sale sale, Action refundCompleted)
		{
			var r = new RefundItemSelect();
			MainWindow.Current.AddAsyncDialog(r);
			r.ShowAsync(sale, refundCompleted);
		}

		internal static void PartialRefundItems(Sale sale, Action refundCompleted, RefundItemViewModel[] items)
		{
			var r = new RefundPaymentMethodSelect();
			MainWindow.Current.AddAsyncDialog(r);
			r.ShowAsync(sale, refundCompleted, items);
		}

		internal static void PaymentAccepted(Sale sale, Action refundCompleted, RefundItemViewModel[] partialItems, Public.Model.Payment payment)
		{
			Helpers.CashDrawerBalance.OnRefund(payment);

			var r = new FullRefundSubmit();
			MainWindow.Current.AddAsyncDialog(r);
			r.ShowAsync(sale, refundCompleted, partialItems, payment);
		}

	}
}
