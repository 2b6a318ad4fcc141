/*
 * Describes the sign-in screen, whose tabs are username and password, quick code, and active
 * sessions. It shows the business profile and logo, lists active UserAuth sessions, and raises
 * UserClicked when one is picked. It also has support, hardware settings and forget account
 * buttons, plus environment, store and ecommerce text.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using System;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ISignInView : IView
    {
        ITextBox Username { get; }

        ITextBox Password { get; }

        IButton SignOn { get; }

        IButton Support { get; }

        IButton HardwareSettings { get; }

        event Action<UserAuth> UserClicked;

        void ShowBusinessProfile(BusinessProfile businessProfile, string logoUrl);

        void ShowActiveSessions(BusinessProfile profile, UserAuth[] users, string logoUrl);

        IButton ForgetAccount { get; }

        SignInTab SelectedTab { get; set; }

        bool QuickCodeAvailable { get; set; }

        ITextBox QuickCode { get; }

        IButton QuickCodeAccept { get; }

        ITextBlock EcommerceMessage { get; }

        ITextBlock Environment { get; }

        ITextBlock Store { get; }
    }

    public enum SignInTab
    {
        UsernamePassword,
        QuickCode,
        Active
    }
}
