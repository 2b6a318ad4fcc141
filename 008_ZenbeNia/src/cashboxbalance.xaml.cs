/*
 * Collects the opening cash balance and keeps Accept disabled through a three-second countdown
 * that ends by opening the cash drawer. ShowStart runs the countdown on a DispatcherTimer and
 * passes _result to VisualHelpers.ShowDialog. Accept stores the parsed amount and sets _result
 * true, while Close sets it false.
 */
namespace ZenbeNia {

  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Threading;

  public partial class CashBoxBalance : UserControl {

    private bool? _result = null;
    private decimal _amountResult;
    public delegate void BalanceEnteredHandler(decimal amount);
    private int _cashDrawerCountdown = 0;

    public CashBoxBalance() {
      InitializeComponent();
    }

    internal decimal ShowStart() {
      // The countdown is armed before the text is reset, so the TextChanged handler sees a
      // positive countdown and keeps Accept disabled.
      _cashDrawerCountdown = 3;
      txtAmount.Text = "0.00";
      txtAmount.SelectAll();
      UpdateCountdownLabel();
      DispatcherTimer timer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, OpenCashDrawerTimerTick, Dispatcher);
      timer.Start();
      VisualHelpers.ShowDialog<bool>(this, txtAmount, ref _result, null, true);
      timer.Stop();
      timer.Tick -= OpenCashDrawerTimerTick;
      return _amountResult;
    }

    private void UpdateCountdownLabel() {
      ucInfo.Content = "Cash drawer onpening in " + _cashDrawerCountdown.ToString() + "...";
      ucInfo.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// With the countdown starting at 3, ticks at one, two and three seconds leave 2, 1 and then 0.
    /// The third tick stops the timer, hides the label and opens the drawer.
    /// </summary>
    private void OpenCashDrawerTimerTick(object sender, EventArgs args) {
      _cashDrawerCountdown--;
      if (_cashDrawerCountdown <= 0) {
        (sender as DispatcherTimer).Stop();
        (sender as DispatcherTimer).Tick -= OpenCashDrawerTimerTick;
        ucInfo.Visibility = Visibility.Hidden;
        decimal amount;
        AcceptButton.IsEnabled = decimal.TryParse(txtAmount.Text, out amount);
        CashBox.Open();
      } else {
        UpdateCountdownLabel();
      }
    }

    private void txtAmount_TextChanged(object sender, TextChangedEventArgs e) {
      // The handler can fire before the button field is assigned.
      if (AcceptButton == null) {
        return;
      }
      decimal amount;
      AcceptButton.IsEnabled = _cashDrawerCountdown <= 0 && decimal.TryParse(txtAmount.Text, out amount);
    }

    private void AcceptButton_Click(object sender, RoutedEventArgs e) {
      decimal amount;
      if (decimal.TryParse(txtAmount.Text, out amount)) {
        _amountResult = amount;
        _result = true;
      }
    }

    private void txtAmount_EnterPressed(object sender, EventArgs e) {
      if (!AcceptButton.IsEnabled) {
        return;
      }
      AcceptButton_Click(sender, null);
    }

    public void Close() {
      _result = false;
    }
  }
}
