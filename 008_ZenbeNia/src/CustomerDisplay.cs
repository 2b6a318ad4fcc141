/*
 * Recreates the customer-facing window on demand. Any open one is closed first, and a new one
 * opens only when the setting is enabled and more than one screen exists.
 */
using System.Windows;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using Screen = System.Windows.Forms.Screen;

namespace ZenbeNia
{
    public static class CustomerDisplay
    {
        private static CustomerDisplayWindow _currentCustomerDisplayWindow;

        internal static void Reload()
        {
            if (_currentCustomerDisplayWindow != null)
            {
                _currentCustomerDisplayWindow.Close();
            }

            if (!LocalSettings.Values.CustomerDisplay.Enabled || Screen.AllScreens.Length == 1)
            {
                return;
            }

            // The window's constructor shows it, so creating it is enough.
            _currentCustomerDisplayWindow = new CustomerDisplayWindow();
        }
    }
}
