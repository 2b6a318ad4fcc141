/*
 * Dialog shown after a payment, showing paid, total, remaining and cash-out figures along with
 * print and email receipt options. An HTML receipt can be shown in an embedded browser and printed
 * from it. The view follows the main window's root-children changes so the browser is visible only
 * while this view is on top. It stops following them once unloaded.
 */
namespace ZenbeNia.Windows.Views.Sales;

using System;
using Controls;
using Public.AppLogic.Controls;
using Public.AppLogic.View.Sales.PaymentProcess;

/// <summary>
/// Interaction logic for PaymentReceivedView.xaml
/// </summary>
public partial class PaymentReceivedView : DialogView, IPaymentReceivedView
{
	protected override AnimationStyles AnimationStyle => AnimationStyles.Fade;
	public PaymentReceivedView()
	{
		InitializeComponent();
		// The handler is attached to the application-wide window, so it must be detached in
		// Unloaded below; otherwise the window keeps this view alive and keeps updating it.
		MainWindow.Current.RootChildrenChanged += Current_RootChildrenChanged;
		Unloaded += PaymentReceivedView_Unloaded;
	}

	private void PaymentReceivedView_Unloaded(object sender, System.Windows.RoutedEventArgs e)
	{
		MainWindow.Current.RootChildrenChanged -= Current_RootChildrenChanged;
	}

	private void Current_RootChildrenChanged(object? sender, EventArgs e)
	{
		// Re-evaluated every time views are added or removed, so the receipt appears only while
		// this dialog is the top view.
		wbReceipt.SetVisibility(MainWindow.Current.IsTop(this));
	}

	/// <summary>
	/// Stops the base dialog from moving focus to the first text box, such as the email address,
	/// when it opens.
	/// </summary>
	protected override bool FocusFirstTextBox => false;

	public IButton Complete => btnNewSale;
	public IButton Continue => btnContinue;
	public IButton Back => btnBack;
	protected override System.Windows.Controls.TextBlock TitleLabel => txtTitle;
	public ILabelTextBlock Paid => txtPaid;
	public ILabelTextBlock Total => txtTotal;
	public ILabelTextBlock Remaining => txtRemaining;
	public ICheckBox PrintReceipt => cbPrintReceipt;
	public ICheckBox EnableEmailReceipt => cbEmailReceipt;
	public ITextBox EmailReceiptAddress => txtEmail;
	public IButton NewPayment => btnNewPayment;
	public ILabelTextBlock CashOut => txtCashout;

	public void ShowHtmlReceipt(string wrapHtml)
	{
		// Adds a doPrint function to the page so the print button can call it through
		// InvokeScript.
		wrapHtml += "<script> function doPrint() { window.print(); }</script>";
		wbReceipt.NavigateToString(wrapHtml);
		wbReceipt.SetVisibility(true);
	}

	public void HideHtmlReceipt()
	{
		wbReceipt.SetVisibility(false);
	}

	private void ExtendedButton_Click(object sender, System.Windows.RoutedEventArgs e)
	{
		try
		{
			// Any failure to run the script, for example when no receipt page is loaded, is
			// swallowed and nothing is printed.
			wbReceipt.InvokeScript("doPrint");
		}
		catch
		{
		}
	}
}
