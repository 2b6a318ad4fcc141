/*
 * Describes a customer detail screen driven by a settable CustomerInfoViewModel, with back, edit,
 * recreate, recall, pay account and buy membership buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ICustomerInfoView : IView
    {
        IButton Back { get; }

        IButton Edit { get; }

        IButton Recreate { get; }

        IButton Recall { get; }

        IButton PayAccount { get; }

        IButton BuyMembership { get; }

        CustomerInfoViewModel ViewModel { get; set; }
    }
}
