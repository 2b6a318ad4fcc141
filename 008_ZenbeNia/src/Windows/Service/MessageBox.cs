/*
 * Adapts the shared message box interface to the standard WPF message box, showing errors with an
 * OK button and questions with Yes and No buttons.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Service
{
    public class MessageBox : IMessageBox
    {
        public void ShowError(string title, string message)
        {
            System.Windows.MessageBox.Show(message, title);
        }

        public Task<MessageBoxButton> ShowQuestion(string title, string message, string positiveButton, string negativeButton)
        {
            var result = System.Windows.MessageBox.Show(message, title, System.Windows.MessageBoxButton.YesNo);

            // The WPF dialog blocks, so the task is already complete when it is returned.
            var taskCompletionSource = new TaskCompletionSource<MessageBoxButton>();

            // Only No maps to Negative; every other result maps to Positive.
            if (result == System.Windows.MessageBoxResult.No)
            {
                taskCompletionSource.SetResult(MessageBoxButton.Negative);
            }
            else
            {
                taskCompletionSource.SetResult(MessageBoxButton.Positive);
            }

            return taskCompletionSource.Task;
        }
    }
}
