using System;

namespace ZenbeNia.Eftpos
{
    /// <summary>
    /// The older till's card terminal back end: results come back through the TransactionAccepted and
    /// TransactionDeclined events, terminal text through Display, DisplayAsync and UpdateButtonsAsync.
    /// </summary>
    public interface IEftposProvider
    {
        event EventHandler ClearDisplay;
        event EventHandler TransactionAccepted;
        event EventHandler TransactionDeclined;
        event EventHandler IsAvailableChanged;
        event PrintReceiptHandler PrintReceipt;
        event DisplayHandler Display;
        event DisplayAsyncHandler DisplayAsync;
        event DisplayAsyncHandler UpdateButtonsAsync;

        bool IsAvailable { get; }
        string UnavailableMessage { get; }
        bool AllowsRefund { get; }
        bool AllowsCashoutWithoutPurchase { get; }
        string AdminFunctionsLogo { get; }
        EftposAdminFunction[] AdminFunctions { get; }
        string Name { get; }
        bool CheckLastTransactionResultRequired { get; }

        void SetSetting(string name, object setting);
        void Start();
        void Stop();
        void Process(decimal amount, decimal cash);
        void SendButton(DisplayButtons button);
        void ProcessRefund(decimal amount);

        /// <summary>
        /// Asks the terminal how the last transaction ended: accepted gets the amount it took, manual the amount
        /// staff must confirm by hand.
        /// </summary>
        void CheckLastTransactionResult(Action<decimal> accepted, Action<decimal> manual);
    }
}
