/*
 * A WPF control lets the user set a product's shipping wait time with a slider, in minutes when
 * scheduling is inside business hours and in days otherwise. Every slider change updates the label
 * at once, but the value is sent to the API only after a one-second pause: each change restarts a
 * dispatcher timer, and its tick queues the call on a thread-pool thread.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using ZenbeNia.Api;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Controls.SalesScreen;

/// <summary>
/// Interaction logic for EcommerceShippingWaitTime.xaml
/// </summary>
public partial class EcommerceShippingWaitTime
{
  private bool _loading;
  private Product _product;
  private DispatcherTimer _updateTimer;

  public EcommerceShippingWaitTime()
  {
    InitializeComponent();
  }

  public EcommerceShippingWaitTime(Product product)
  {
    InitializeComponent();
    _product = product;
    // This flag is set before the initial value is applied, so changes made during setup only
    // update the label and send nothing.
    _loading = true;
    ProductNameTextBlock.Text = _product.Name;
    WaitTimeSlider.IsSnapToTickEnabled = true;
    WaitTimeSlider.Minimum = 0.0;
    WaitTimeSlider.Maximum = _product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours
      ? 120
      : 20;

    WaitTimeSlider.SmallChange = _product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours ? 5 : 1;
    WaitTimeSlider.LargeChange = _product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours ? 5 : 1;
    WaitTimeSlider.TickFrequency = _product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours ? 5 : 1;
    WaitTimeSlider.Value = _product.GetScheduledWaitTime();
    UpdateSlider();
    _loading = false;
  }

  private void UpdateSlider()
  {
    if (_product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours)
      WaitTimeTextBlock.Text = WaitTimeSlider.Value + " minutes";
    else
      WaitTimeTextBlock.Text = WaitTimeSlider.Value + " days";
  }

  private void WaitTimeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
  {
    UpdateSlider();

    if (_loading)
      return;

    // Replacing any pending timer restarts the wait, so dragging from 10 to 30 sends only 30, one
    // second after the last move.
    if (_updateTimer != null)
    {
      _updateTimer.Stop();
      _updateTimer = null;
    }

    _updateTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, UpdateTimer_Tick,
      Dispatcher);

    _updateTimer.Start();
  }

  private void UpdateTimer_Tick(object sender, EventArgs e)
  {
    if (_updateTimer != null)
    {
      _updateTimer.Stop();
      _updateTimer = null;
    }

    // The value is read here on the UI thread and passed along, because the worker thread must not
    // touch the slider.
    ThreadPool.QueueUserWorkItem(UpdateTimer, WaitTimeSlider.Value);
  }

  private void UpdateTimer(object state)
  {
    try
    {
      // The minutes parameter carries the raw slider value even when it counts days.
      ApiClient.Create(
        $"Ecommerce/UpdateWaitTime?account={Settings.AccountID}&profile_key={Settings.ProfileAccessKey}&productId={_product.ID}&minutes={state}").Get();
    }
    catch (Exception ex)
    {
      ErrorMessageBox.ShowAsync("Error Updating Wait Time", ex.Message);
    }
  }
}
