/*
 * Manages a current Sale: items are added, changed and removed, payments are added or removed, and
 * the sale is parked, completed, closed, discarded or refunded, with recent and parked sales
 * exposed as arrays. Events such as SaleUpdated, ItemAdded, ItemRemoved and SaleRefunded cover
 * these changes. Can and Is flags report which actions apply, and the table, order number, guest
 * and payment request members extend the sale.
 */
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;

using ZenbeNia.Public.Model;
using System;using ZenbeNia.Public.Model.Epay.Epay;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.Model.Refund;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    public interface ISaleManager : IForgets
    {
        Sale Sale { get; }
        Sale LastCompleted { get; }
        SaleState State { get; }
        Sale[] RecentSales { get; }
        Sale[] RecentParkedSales { get; }

        event EventHandler SaleUpdated;
        event EventHandler SaleChanged;
        event Action<Sale> SaleCompleted;
        event EventHandler NewSaleCreated;
        event Action<SaleItem> ItemChanged;
        event Action<SaleItem, bool> ItemAdded;
        event Action<SaleItem> ItemRemoved;
        event Action<SaleItem> ItemCombined;
        event Action<RefundItem[], Payment> SaleRefunded;
        event EventHandler CustomerChanged;
        bool ThereIsAnXchangeITItemInTheSale();
        bool PayWithEftpos { get; set; }
        void AddPayment(Payment payment);
        /// <summary>
        /// Returns Task&lt;SaleItem&gt;, so the resulting item is known only after awaiting; notes
        /// defaults to null, forceNewLine to false and allowPrompts to true.
        /// </summary>
        Task<SaleItem> AddProduct(Product product, decimal price, string notes = null, bool forceNewLine = false, bool allowPrompts = true);
        void AddExchangeProduct(Product product, decimal price);
        void RemoveItem(SaleItem saleItem);
        void SetCustomer(Customer customer);
        void Complete();
        void SaveProgress();
        void SetNotes(string notes);
        void SetItemNotes(SaleItem item, string notes);
        void SetItemPrice(SaleItem item, decimal price);
        void SetItemQuantity(SaleItem item, decimal quantity);
        void SetItemOptions(SaleItem item, ProductOption[] options);
        /// <summary>
        /// saleDiscountApplies defaults to true.
        /// </summary>
        void SetItemDiscount(SaleItem item, ProductDiscountType type, decimal amount, bool saleDiscountApplies = true);
        /// <summary>
        /// allowPrompts defaults to false here, the reverse of AddProduct's default of true.
        /// </summary>
        void AddSaleItem(SaleItem saleItem, bool allowPrompts = false);
        void SetRecallSale(Sale sale);
        void NewSale();
        bool CanPark { get; }
        bool CanRecall { get; }
        bool CanDiscard { get; }
        bool CanClose { get; }
        bool IsEditable { get; }
        bool SaleHasChanges { get; }
        Table Table { get; }
        bool CanRemovePayment { get; }
        bool SaleIsPaid { get; }
        decimal OverpaidAmount { get; }
        Product[] GetSaleProducts();
        void RemovePayment(Payment payment);
        void Park();
        void Close();
        /// <summary>
        /// Returns Task&lt;bool&gt;, unlike Park and Close, which are synchronous void calls.
        /// </summary>
        Task<bool> Discard();
        /// <summary>
        /// One of three refund entry points, all taking RefundItem[] and a Customer and returning
        /// Task. This one takes a single Payment, RefundWithPayments takes a Payment array, and
        /// RefundItems_ApiCall takes a single Payment.
        /// </summary>
        Task Refund(RefundItem[] items, Payment refundPayment, Customer customer);
        Task RefundWithPayments(RefundItem[] items, Payment[] payments, Customer customer);
        Task RefundItems_ApiCall(RefundItem[] items,Payment payment, Customer customer);
        void SetSaleDiscount(decimal percent);
        /// <summary>
        /// limit defaults to null; TableLimit is also a nullable decimal and can be set directly.
        /// </summary>
        void SetTable(Table t, Sale sale, decimal? limit = null);
        void RefundOverpaid(Payment payment);
        /// <summary>
        /// Takes byte?, so an order number is null or 0 to 255.
        /// </summary>
        void SetOrderNumber(byte? orderNumber);
        void ClearAllParked();
        void RemoveParked(Sale s);
        void RemoveRecent(Sale s);
        void ClearAllRecent();
        /// <summary>
        /// Also byte?, so the guest count is null or 0 to 255.
        /// </summary>
        void SetGuests(byte? guests);
        void RecreateSale(Sale sale);
        void NotifyOfChange();
        Task CommitMutationAsync();
        void SetItemOptions2(SaleItem item, SaleItemOption2[] productOption2Items);
        void SetItemCourse(SaleItem item, SaleItemSettings itemCourse);
        void SetItemSetting(SaleItem item, SaleItemSettings setting, bool value);
        void RefreshItem(SaleItem item);
        /// <summary>
        /// Returns the payments and a SaleItem together as a Tuple.
        /// </summary>
        Tuple<Payment[], SaleItem> AddEftposPayment(EftposAmount amount);
        decimal? TableLimit { get; set; }
        Task PayPaymentRequest(PaymentType type, decimal amount, string payPaymentRequest);
        Task CancelPaymentRequest();
        /// <summary>
        /// cancellationToken defaults to default(CancellationToken), which is never cancelled, so
        /// polling stops only by other means unless a token is passed.
        /// </summary>
        Task PollTransaction(string paymentRequestId, CancellationToken cancellationToken = default(CancellationToken));
        Task CreatePaymentRequest(CancellationToken cancellationToken = default(CancellationToken));
        Task<bool> CreateConnectionForCokeProduct();
        void EmptyConnectFlowDetailsFromSale();
        void HandlePayPaymentRequest();
    }
}
