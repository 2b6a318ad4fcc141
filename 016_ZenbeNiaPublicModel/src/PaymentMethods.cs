using System;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// These are enabled-method bits with different numbers from PaymentType, e.g. Cash is 1 here
    /// but 0 there. Never cast between the two.
    /// </summary>
    [Flags]
    public enum PaymentMethods
    {
        
        None=0,
        Cash = 1,
        Eftpos = 2,
        EftposWithCash = 4,
        /// <summary>
        /// The two rounding options are separate bits, so both can be set at once.
        /// </summary>
        CashRoundTo05 = 8,
        CashRoundTo10 = 16,
        Cheque = 32,
        Amex = 64,
        /// <summary>
        /// Enables payment button for manually processed credit card in the Credit Card Window (I.e. no callout to payment hardware)
        /// </summary>
        CreditCard = 128,
        EftposCashNoSale = 256,
        CustomPaymentEnabled = 512,
        CustomPayment2Enabled = 1024,
        CustomPayment3Enabled = 2048,
        Bank = 4096,
        CustomPayment4Enabled = 8192,
        CustomPayment5Enabled = 16384, 
        CustomPayment6Enabled = 32768,
        CashSmartAmounts = 65536

    }
}
