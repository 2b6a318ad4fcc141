/*
 * Shows a refund confirmation with the sale's total and one line per payment. A mouse press
 * anywhere on the control or the button sets the result that is passed by reference to
 * VisualHelpers.ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Api;

namespace ZenbeNia
{
	/// <summary>
	/// Interaction logic for RefundCompleted.xaml
	/// </summary>
	public partial class RefundCompleted : UserControl
	{
		bool? _result;

		public RefundCompleted()
		{
			InitializeComponent();
		}

        internal void Show(Sale recallSale)
        {
			// The total takes the sale's own recorded discount, as it was charged.
			var discountPercent = recallSale.DiscountPercent;

			RefundAmount.Text = Finance.Format(Finance.GetSaleTotal(recallSale.Items, discountPercent));

			this.PaymentList.Text = string.Empty;

			foreach (var payment in recallSale.Payments)
				this.PaymentList.Text += payment.Type.ToString() + " - " + Finance.Format(payment.Amount) + "\r\n";


			VisualHelpers.ShowDialog(this, null, ref _result);
        }
		
		private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
		{
			_result = true;
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			_result = true;
		}
	}
}
