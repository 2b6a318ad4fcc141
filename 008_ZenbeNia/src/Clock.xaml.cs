using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZenbeNia
{
    ///<summary>
    ///Interaction logic for Clock.xaml
    ///</summary>
    public partial class Clock : UserControl
    {
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Clock()
        {
            InitializeComponent();
            Unloaded += Clock_Unloaded;

            // The timer ticks on this control's own Dispatcher, so UpdateLabel may set the
            // dependency property without marshalling to another thread.
            _timer = new DispatcherTimer(
                TimeSpan.FromSeconds(1),
                DispatcherPriority.Normal,
                UpdateLabel,
                Dispatcher);

            _timer.Start();
            // If _timer.Start() before UpdateLabel, it's possible for the label to remain
            // empty for a few seconds, despite none of the code blocking.
            // I've been unable to recreate this, but adding an initial call workaround the issue.
            UpdateLabel(this, new EventArgs());
        }

        ///<summary>
        ///The dependency property bound to Clock.Text. Binding to this property allows
        ///for other useful bindings than just binding directly to the property.
        ///</summary>
        ///<remarks>The property cannot be bound OneWayToSource.</remarks>
        public static DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text), typeof(string), typeof(Clock),
                new PropertyMetadata { DefaultValue = string.Empty });

        private void UpdateLabel(object sender, EventArgs args)
        {
            // The text follows the current culture and changes only once a minute, such as "14:05"
            // or "2:05 PM", even though it is set every second.
            Text = DateTime.Now.ToShortTimeString();
        }

        // When re-opening a window containing an instance of this control,
        // we create another instance of the control.
        // Unrooting the timer ensures it gets garbage collected.
        // That way, we don't have orphaned timers that reference the control,
        // thinking that the control is still alive.
        // Hence, on window open/close, there should only ever be one instance.
        private void Clock_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloaded can fire more than once, and after the first run the field is already null.
            if (_timer != null)
            {
                // While running, the timer is held by the dispatcher and keeps this control
                // reachable through the UpdateLabel delegate. Stopping it releases both.
                _timer.Stop();
                _timer = null;
            }
        }

        #region Fields

        private DispatcherTimer _timer;

        #endregion Fields
    }
}
