/*
 * Base contract shared by the views here: a title, Close, UpdateUi for running an action through
 * the view, and busy messages, one of which takes a CancellationTokenSource.
 */
using System.Threading;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IView
    {
        /// <summary>
        /// Marked obsolete, so references to IsBusy are flagged at build time.
        /// </summary>
        [System.Obsolete("Remove this, it's shite")]
        bool IsBusy { get; set; }

        void ShowBusyMessage(string message);
        void ShowBusyMessageWithCancel(string message, CancellationTokenSource cts);

        void HideBusyMessage();

        void UpdateUi(System.Action action);

        string Title { get; set; }

        void Close();
    }
}
