/*
 * Implements the shared message box interface. Each method logs the title and message, awaits the
 * matching ShowMessageBox overload on the current main window, logs the returned value, and hands
 * it back unchanged.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows.Platform
{
    public class MessageBox : IMessageBox
    {
        private readonly ILogger _logger = LogManager.Get<MessageBox>();

        /// <summary>
        /// Simple notice that returns the window's boolean result.
        /// </summary>
        public async Task<bool> ShowMessage(string title, string message)
        {
            _logger.Info("Showing Message Box {0}, {1}", title, message);
            var result = await MainWindow.Current?.ShowMessageBox(title, message);
            _logger.Info($"Show Message Box Result: {result}");
            return result;
        }

        /// <summary>
        /// Two-button question. The optional styles and icon pass straight through, and the window
        /// decides which MessageBoxButton to return.
        /// </summary>
        public async Task<MessageBoxButton> ShowQuestion(string title, string message, string positiveButton,
            string negativeButton, MessageBoxButtonStyle? button1Style = null,
            MessageBoxButtonStyle? button2Style = null,
            ButtonIcon? button2Icon = null)
        {
            _logger.Info("Showing Message {0}, {1}", title, message);
            var result =
                await MainWindow.Current?.ShowMessageBox(title, message, positiveButton, negativeButton, button1Style,
                    button2Style, button2Icon);
            _logger.Info($"Show Message Box Result: {result}");
            return result;
        }

        /// <summary>
        /// Three-button variant in which each button gets its own optional style.
        /// </summary>
        public async Task<MessageBoxButton> ShowQuestion3(string title, string message, string button1,
            string button2, string button3,
            MessageBoxButtonStyle? button1Style = null,
            MessageBoxButtonStyle? button2Style = null, MessageBoxButtonStyle? button3Style = null)
        {
            _logger.Info("Showing Message {0}, {1}", title, message);
            var result =
                await MainWindow.Current?.ShowMessageBox(title, message, button1, button2, button3, button1Style,
                    button2Style, button3Style);
            _logger.Info($"Show Message Box Result: {result}");
            return result;
        }
    }
}
