/*
 * Phone sign-on view: username and password are editable text with change events and enable flags,
 * while SignOnClicked and SignOnEnabled control the sign-on action.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View.Phone {
    public interface IPhoneSetupView : IView {
        string Username { get; set; }
        bool UsernameEnabled { get; set; }
        string Password { get; set; }
        bool PasswordEnabled { get; set; }
        bool SignOnEnabled { get; set; }
        event EventHandler UsernameChanged;
        event EventHandler PasswordChanged;
        event EventHandler SignOnClicked;
    }
}
