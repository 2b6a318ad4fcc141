/*
 * Asks whether a sale is dine-in or take-away, passes the choice to the stored callback through
 * Close, and calls back nothing on cancel.
 */
using System;
using System.Windows;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;

namespace ZenbeNia.Controls.SalesScreen.TakeAway
{
    public partial class DiningChoiceChoose
    {
        private Action<DiningChoice> _done;

        public DiningChoiceChoose()
        {
            InitializeComponent();
        }

        public void ShowAsync(Action<DiningChoice> done)
        {
            _done = done;
            Show();
        }

        private void DineInButton_Click(object sender, RoutedEventArgs e)
        {
            // The callback is handed to Close rather than invoked directly. The null-conditional
            // call tolerates ShowAsync having been given null.
            Close(() => _done?.Invoke(DiningChoice.DineIn));
        }

        private void TakeAwayExtendedButton_Click(object sender, RoutedEventArgs e)
        {
            Close(() => _done?.Invoke(DiningChoice.TakeAway));
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel gives the caller no callback at all, so callers must not wait on one to
            // continue.
            Close();
        }
    }
}
