/*
 * Declares the main sales screen that a presenter drives. The presenter pushes data in through
 * methods and settable properties: product buttons or a custom grid, the current sale and per-item
 * changes, totals, titles and sync state. The view reports user actions back through events: one
 * for each sale-item action, product click, search result and function key. Toolbar controls are
 * exposed as button interfaces for the presenter to wire up.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.ProductGrid;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public interface ISalesView : IView
    {
        /// <summary>
        /// This is one of two ways to fill the product area; the other is ShowCustomGrid. Both take
        /// the same context menu items, and each has its own refresh method.
        /// </summary>
        void ShowProductButtons(IPricingManager pricingManager, Product[] products, ProductCategory[] productCategories, ProductButtonContextMenuItem[] contextMenuItems);
        void ShowCustomGrid(CustomGridData customGrid, ProductButtonContextMenuItem[] contextMenuItems);
        void UpdateBusinessProfile(BusinessProfile businessProfile);
        void SetSale(Sale sale);
        void ScrollToSaleItem(int index);
        
        event Action<SaleItem> QuantityClicked;
        event Action<SaleItem> PriceClicked;
        event Action<SaleItem> RemoveItemClicked;
        event Action<SaleItem> OptionsClicked;
        event Action<SaleItem> CourseClicked;
        event Action<SaleItem> DiscountClicked;
        event Action<SaleItem> NotesClicked;
        event Action<Product> ProductClicked;
        /// <summary>
        /// This is the only event that returns a Task, so its handler can run asynchronous work
        /// that the view is able to await.
        /// </summary>
        event Func<Tuple<Customer, Product>, Task> SearchItemClicked;
        event Action<Tuple<Customer, Product>> SearchInfoClicked;

        /// <summary>
        /// Item changes arrive as separate calls for start, success, update, combine and removal,
        /// apart from replacing the whole sale with SetSale.
        /// </summary>
        void ItemAddedToSaleStart(SaleItem item);
        void ItemAddedToSaleSuccessfully(SaleItem item);
        void ItemUpdated(SaleItem item);
        void ItemRemoved(SaleItem item);

        string UserNameText { set; get; }
        string BusinessNameText { set; get; }
        
        string PayText { get; set; }
        bool PayEnabled { get; set; }
        /// <summary>
        /// This is kept separate from PayEnabled, so whether the button looks enabled and whether a
        /// click is accepted can be set independently.
        /// </summary>
        bool PayAllowClicked { get; set; }
        Colors PayColor { get; set; }
        
        bool RemainingVisible { get; set; }
        string RemainingText { get; set; }
        
        string TotalLabel { get; set; }
        string TotalText { get; set; }
        bool TotalTextVisible { get; set; }

        string TaxTotalText { get; set; }

        string TotalCount { set; get; }

        bool Editable { set; get; }
        
        IEnumerable<ContextMenuItem> PayMenu { get; set; }

        SyncStatus SyncStatus { get; set; }

        /// <summary>
        /// Function keys arrive as their own events. F5 and F10 are each split by action, park or
        /// recall and close or discard, rather than being raised once per key.
        /// </summary>
        event EventHandler PayClickedOrF1Pressed;
        event EventHandler F2Pressed;
        event EventHandler F4Pressed;
        event EventHandler F3Pressed;
        event EventHandler F5ParkPressed;
        event EventHandler F5RecallPressed;
        event EventHandler F6Pressed;
        event EventHandler F7Pressed;
        event EventHandler F10PressedClose;
        event EventHandler F10PressedDiscard;

        IButton NotesAdd { get; }
        IButton NotesEdit { get; }
        ISplitButton ViewPayments { get; }
        void ShowSaleTab();
        void RefreshProductButtons(IPricingManager pricingManager);
        void RefreshCustomGrid();
        void ItemCombined(SaleItem item);
        IButtonContextMenu GiftCard { get; }
        IButtonContextMenu DiningChoice { get; }
        IButtonContextMenu Add { get; }
        IButton CustomerAdd { get; }
        IProgressBar CustomerBusy { get; }
        IButtonContextMenu CustomerEdit { get; }
        IButton Search { get; }
        IButtonContextMenu Recall { get; }
        IButtonContextMenu Park { get; }
        void UpdateButtonsTotal(Dictionary<int, decimal> totals);
        IButton Discard { get; }
        IButtonContextMenu Tables { get; }
        IButton CloseSale { get; }
        IButton Unsynced { get; }
        IButton CustomerDisplayOffline { get; }
        IButton Calendar { get; }
        IButtonContextMenu CashDrawer { get; }
        IButton SignOut { get; }
        IButton SwitchUser { get; }
        IButton Dashboard { get; }
        IButtonContextMenu Eftpos { get; }
        IButton TakeAwayQueue { get; }
        IButton TerminalConnect { get; }
        IButton OrderNumber { get; }
        IButtonContextMenu Print { get; }
        IButton PrintError { get; }
        IButton CameraBarcodeScanner { get; }
        IButtonContextMenu EftposAdmin { get; }
        IButtonContextMenu PricingLevel { get; }
        ITextBlock SaleTitle { get; }
        ITextBlock SaleSubTitle { get; }
        /// <summary>
        /// This is write-only; it switches the table icon beside the sale title.
        /// </summary>
        bool SaleTitleTableIcon { set; }
        ITextBlock Scales { get; }
        ITextBlock ItemsCount { get; }
        ITextBlock DiscountTotal { get; }
        ITextBlock Store { get; }
        IButton Discount { get; }
        IButton Guests { get; }
        IButton Sync { get; }
        IButtonSupertext Ecommerce { get; }
        ITextBlock Environment { get; }
        ITextBlock CustomerEditMembership { get; }
        /// <summary>
        /// Each tuple pairs a cash drawer action with its label and the callback to run, so the
        /// caller supplies both the text and the behaviour.
        /// </summary>
        void SetPhoneCashDrawerButtons(List<Tuple<CashDrawerButton, string, Action>> buttons);
        SaleItemContextMenuItem[] SaleItemsContextMenu { get; set; }
    }
}
