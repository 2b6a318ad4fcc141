/*
 * Declares awaitable dialogs: ShowMessage yields a bool, while ShowQuestion and ShowQuestion3
 * yield the chosen MessageBoxButton, where Button1 is 0. Every style argument is nullable and
 * defaults to null, so callers pass styles only where they want them.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Platform
{
    public enum MessageBoxButton
    {
        Button1,
        Button2,
        Button3
    }

    public enum MessageBoxButtonStyle 
    {
        Primary,
        Secondary,
        Destructive,
        AreYouSure
    }

    public interface IMessageBox
    {
        Task<bool> ShowMessage(string title, string message);

        /// <summary>
        /// Only button2 can carry a ButtonIcon; ShowQuestion3 has no icon parameter.
        /// </summary>
        Task<MessageBoxButton> ShowQuestion(
            string title,
            string message,
            string button1,
            string button2,
            MessageBoxButtonStyle? button1Style = null,
            MessageBoxButtonStyle? button2Style = null,
            ButtonIcon? button2Icon = null);

        Task<MessageBoxButton> ShowQuestion3(
            string title,
            string message,
            string button1,
            string button2,
            string button3,
            MessageBoxButtonStyle? button1Style = null,
            MessageBoxButtonStyle? button2Style = null,
            MessageBoxButtonStyle? button3Style = null);
    }
}
