/*
 * Payment dialog giving the presenter its tender buttons, split controls, amount box and loading
 * bars through IPaymentView. F2 and Escape are caught at window level and raised as events only
 * while this view is current. ShowAmountButtons builds one button per suggested amount, and each
 * click raises AmountClicked with that option's tuple. HideAmountButtons empties the panel and
 * hides it. Loaded attaches the key handler and ViewClosed detaches it.
 */
namespace ZenbeNia.Windows.Views.Sales;

using System;
using Controls;
using Public.AppLogic.Controls;
using Public.AppLogic.View;
using Public.AppLogic.View.Sales.PaymentProcess;
using IPaymentView = Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;
using Public.Logic;
using Resources;

/// <summary>
/// Interaction logic for PaymentView.xaml
/// </summary>
public partial class PaymentView : DialogView, IPaymentView
{
	public PaymentView()
	{
		InitializeComponent();
		// Keys come through the window, so they work wherever the focus is.
		Loaded += (s, e) =>
		{
			// Removing before adding keeps a single subscription even if Loaded fires more than
			// once.
			MainWindow.Current.PreviewKeyDown -= Window_PreviewKeyDown;
			MainWindow.Current.PreviewKeyDown += Window_PreviewKeyDown;
		};
	}

	public event EventHandler F2Pressed;
	public event EventHandler EscapePressed;

	/// <summary>
	/// F2 pays by EFTPOS and Escape cancels, while this view is the top one.
	/// </summary>
	private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
	{
		// The window event fires for every view, so keys are ignored unless this dialog is the
		// current one.
		if (MainWindow.Current.CurrentView != this)
			return;
		// F2 selects F2Pressed and Escape selects EscapePressed. Any other key, or a key whose
		// event has no subscribers, leaves the handler null and the key passes through untouched.
		var handler = e.Key == System.Windows.Input.Key.F2 ? F2Pressed : e.Key == System.Windows.Input.Key.Escape ? EscapePressed : null;
		if (handler == null)
			return;
		// Marking the key handled stops the focused control from also acting on it.
		e.Handled = true;
		handler(this, EventArgs.Empty);
	}

	public override void ViewClosed()
	{
		base.ViewClosed();
		// Detaches the window handler so a closed view no longer reacts to keys.
		MainWindow.Current.PreviewKeyDown -= Window_PreviewKeyDown;
	}

	public IButton Cash => btnCash;
	public IButtonContextMenu Eftpos => btnEftpos;
	public IButton EftposWithCash => btnEftposWithCash;
	public IButton Cancel => btnCancel;
	public ITextBox Amount => txtAmount;
	public ISplitButton Account => btnAccount;
	public ISplitButton Loyalty => btnLoyalty;
	public IButton CancelSplit => btnCancelSplit;
	public ITextBlock SplitMessage => tbSplitMessage;
	public IButton Custom1 => btnCustom1;
	public IButton Custom2 => btnCustom2;
	public IButton Custom3 => btnCustom3;
	public IButton Custom4 => btnCustom4;
	public IButton Custom5 => btnCustom5;
	public IButton Custom6 => btnCustom6;
	public IButton ItemSplit => btnItemSplit;
	public IButton PeopleSplit => btnPeopleSplit;
	public IButton Bank => btnBank;
	public IButton Centrapay => btnCentraPay;
	public IButton GiftCard => btnGiftCard;
	public IProgressBar AccountLoading => pbAccount;
	public IProgressBar LoyaltyLoading => pbLoyalty;
	/// <summary>
	/// Carries the clicked option: Item1 is the amount and Item2 is the flag that picks the button
	/// style.
	/// </summary>
	public event Action<Tuple<decimal, bool>>? AmountClicked;

	public void HideAmountButtons()
	{
		this.PaymentAmounts.Children.Clear();
		this.PaymentAmounts.SetVisibility(false);
	}

	public void ShowAmountButtons(Tuple<decimal, bool>[] paymentOptions)
	{
		// Clearing first means repeated calls replace the buttons instead of piling them up.
		this.PaymentAmounts.Children.Clear();
		this.PaymentAmounts.SetVisibility(true);
		foreach (var paymentOption in paymentOptions)
		{
			var button = new ExtendedButton
			{
				Margin = new(6),
				Content = Finance.FormatTrimTrailingZeros(paymentOption.Item1),
				Background = ResolvedResources.GreenColor,
				BorderBrush = ResolvedResources.GreenColor,
			};
			button.Clicked += (s, e) =>
			{
				// The foreach variable is fresh on each iteration, so each button reports its own
				// option.
				this.AmountClicked?.Invoke(paymentOption);
			};
			// Options whose flag is false get a faint fill with a green outline and text. They
			// still raise AmountClicked when clicked.
			if (!paymentOption.Item2)
			{
				button.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(50, 255, 255, 255));
				button.BorderBrush = ResolvedResources.GreenColor;
				button.Foreground = ResolvedResources.GreenColor;
				button.BorderThickness = new(2);
			}
			this.PaymentAmounts.Children.Add(button);
		}
	}
}
