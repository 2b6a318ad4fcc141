/*
 * Stores the sale open on the main sales screen in object storage under one key, and restores it
 * onto a screen later. Save copies the screen's sale, table, notes, customer, lines, payments,
 * discount and change flags into a SalesScreenStateData and stores it. Load reads the same key
 * back, pushes the values onto the given screen and then refreshes its buttons. Clear deletes the
 * stored state and also disables all later saves. Save and Load swallow every exception, which
 * leaves storage or the screen as far as they got.
 */
using System.Collections.Generic;

namespace ZenbeNia.Helpers
{
    internal static class SalesScreenState
    {
        /// <summary>
        /// Only Clear sets this and nothing in this class resets it, so once Clear runs, every
        /// later Save returns immediately for the rest of the process.
        /// </summary>
        private static bool _blockSave;

        public static void Save()
        {
            if (_blockSave)
                return;

            try
            {
                ObjectStorage.Save(
                    new SalesScreenStateData 
                    { 
                        RecallSale = MainWindow.SalesScreen.RecallSale,
                        RecallTable = MainWindow.SalesScreen.RecallTable,
                        Notes = MainWindow.SalesScreen.Notes,
                        NotesCanAdd = MainWindow.SalesScreen.NotesCanAdd,
                        Customer = MainWindow.SalesScreen.Customer, 
                        Items = MainWindow.SalesScreen.salesList.Items, 
                        Payments = MainWindow.SalesScreen.paymentList.Payments,
                        DiscountPercent = MainWindow.SalesScreen.paymentList.DiscountPercent,
                        DiscountDollars = MainWindow.SalesScreen.paymentList.DiscountDollars,
                        SaleHasChanges = MainWindow.SalesScreen.SaleHasChanges,
                        ChangesCannotBeDiscarded = MainWindow.SalesScreen.ChangesCannotBeDiscarded,
                        ChangesCannotBeDiscardedReason = MainWindow.SalesScreen.ChangesCannotBeDiscardedReason
                    },
                    "SalesScreenState");
            }
            catch { }
        }

        public static void Load(SalesScreen screen)
        {
            try
            {
                var state = ObjectStorage.Load<SalesScreenStateData>("SalesScreenState");
                if (state == null)
                    return;

                screen.RecallSale = state.RecallSale;
                screen.RecallTable = state.RecallTable;
                screen.Notes = state.Notes;
                screen.NotesCanAdd = state.NotesCanAdd;
                screen.SetCustomer(state.Customer, false);

                // Percent takes precedence over dollars. With DiscountPercent 10 and
                // DiscountDollars 5, only the 10% discount is applied; dollars are used only when
                // percent is 0.
                if (state.DiscountPercent != 0)
                    screen.paymentList.SetDiscountPercent(state.DiscountPercent);
                else if (state.DiscountDollars != 0)
                    screen.paymentList.SetDiscountDollars(state.DiscountDollars);

                // Items and payments are applied after the customer and discount are set, and
                // DoButtonLogic runs only after every value has been restored.
                screen.salesList.SetItems(state.Items);
                screen.paymentList.AddPayments(state.Payments);
                screen.SaleHasChanges = state.SaleHasChanges;
                screen.ChangesCannotBeDiscarded = state.ChangesCannotBeDiscarded;
                screen.ChangesCannotBeDiscardedReason = state.ChangesCannotBeDiscardedReason;
                screen.DoButtonLogic();
            }
            catch { }
        }

        public static void Clear()
        {
            _blockSave = true;
            ObjectStorage.Delete("SalesScreenState");
        }
    }

    /// <summary>
    /// Plain snapshot of the sales screen used by Save and Load; Items and Payments start as empty
    /// lists rather than null.
    /// </summary>
    public class SalesScreenStateData
    {
        public Sale RecallSale { get; set; }
        public List<SaleItem> Items { get; set; } = new List<SaleItem>();
        public List<Payment> Payments { get; set; } = new List<Payment>();
        public bool NotesCanAdd { get; set; }
        public string Notes { get; set; }
        public Table RecallTable { get; set; }
        public Customer Customer { get; set; }
        public int DiscountPercent { get; set; }
        public decimal DiscountDollars { get; set; }
        public bool SaleHasChanges { get; set; }
        public bool ChangesCannotBeDiscarded { get; set; }
        public string ChangesCannotBeDiscardedReason { get; set; }
    }
}
