
/*
 * View contract that navigates to a sign-up page at a given URL string.
 */
namespace ZenbeNia.Public.AppLogic.View {
    public interface ISignupView : IView {
        void NavigateToSignUp(string url);
    }
}
