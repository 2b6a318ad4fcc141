/*
 * Main selling screen contract: the view raises events for product taps, payment, notes, customer
 * add, edit and remove, sign-out and user switching. The presenter drives it back through text,
 * visibility and enabled properties, and through calls that show products, set the current sale
 * and report item changes.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View {
    public interface ISalesView : IView {
        void ShowProducts(Product[] products, ProductCategory[] productCategories);
        void UpdateBusinessProfile(BusinessProfile businessProfile);
        string UserText { get; set; }

        string PayButtonText { get; set; }
        bool PayButtonEnabled { get; set; }
        event EventHandler PayButtonClicked;

        bool RemainingVisible { get; set; }
        string RemainingText { get; set; }

        string NotesButtonText { get; set; }
        bool NotesButtonEnabled { get; set; }
        event EventHandler NotesButtonClicked;

        string TotalText { get; set; }
        bool TotalTextVisible { get; set; }

        string PaymentText { get; set; }
        bool PaymentTextVisible { get; set; }

        bool NotesButtonAdd { get; set; }

        string CusttomerButtonText { get; set; }
        bool CusttomerButtonAdd { get; set; }
        bool CusttomerButtonEnabled { get; set; }

        event EventHandler CustomerAddButtonClicked;
        event EventHandler CustomerEditButtonClicked;
        event EventHandler CustomerRemoveButtonClicked;

        event EventHandler SignOutClicked;
        event EventHandler SwitchUserClicked;

        /// <summary>
        /// Unlike the other events this one is an Action&lt;Product&gt;, so handlers receive the
        /// tapped product directly, with no sender or EventArgs.
        /// </summary>
        event Action<Product> ProductClicked;

        void SetSale(Sale sale);
        void SaleUpdated();
        void ScrollToSaleItem(int index);
        /// <summary>
        /// Paired calls that show and then hide a busy indicator while signing out.
        /// </summary>
        void ShowSignOutBusy();
        void HideSignOutBusy();

        void ItemAddedToSale(SaleItem item);
        void ItemUpdated(SaleItem item);
        void ItemRemoved(SaleItem item);
    }
}
