/*
 * Describes a setup form with store, username and password boxes, sign on, sign up, settings and
 * support buttons, and a settable environment string.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ISetupView : IView
    {
        ITextBox Store { get; }

        ITextBox Username { get; }

        ITextBox Password { get; }

        IButton SignOn { get; }

        IButton SignUp { get; }

        IButton Settings { get; }

        IButton Support { get; }

        string Environment { get; set; }
    }
}
