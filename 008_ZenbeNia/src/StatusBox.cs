/*
 * Shows a status message in the main window's status area, first closing any sales-screen popups
 * when that screen is visible, and hides the area again on request.
 */
using System.Windows;

namespace ZenbeNia
{
    public static class StatusBox
    {
        public static void ShowMessage(string message)
        {
            if (MainWindow.Current.ucSalesScreen.IsVisible)
                MainWindow.Current.ucSalesScreen.CloseAllPopups();
            MainWindow.Current.StatusText.Text = message;
            MainWindow.Current.StatusContainer.Visibility = Visibility.Visible;
            MainWindow.Current.StatusText.Margin = VisualHelpers.KeyboardPadding; // KeyboardPadding must be set BEFORE DoEventsAndRender() (for Blind Mode)
            VisualHelpers.DoEventsAndRender(MainWindow.Current.StatusContainer);
        }

        public static void CloseMessage()
        {
            // Only the container is collapsed, so the last message text stays in StatusText.
            MainWindow.Current.StatusContainer.Visibility = Visibility.Collapsed;
        }
    }
}
