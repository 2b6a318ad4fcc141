/*
 * Phone home view contract that displays a business profile.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View.Phone
{
    public interface IPhoneHomeView : IView {
        void ShowBusinessProfile(BusinessProfile profile);
    }
}
