/*
 * Ways a payment can be recorded. Only Cash has a number, so the others count up by one in order:
 * Unspecified is 16 and Bank is 18. Adding or removing a member mid-list therefore shifts every
 * later number.
 */
using System;

namespace ZenbeNia.Public.Model
{
    public enum PaymentType
    {
        Cash = 0,
        Eftpos,
        [Obsolete] Cheque,
        [Obsolete]
        Amex,
        CashOut,
        Account,
        Loyalty,
        GiftVoucher,
        Paypal,
        CreditCard,

        Custom,
        Custom2,
        Custom3,
        Custom4,
        Custom5,
        Custom6,
        Unspecified,
        CashRounding,
        Bank,
        Centrapay,
        CashChange,
        EftposCashOut,
        CashTotal,
        Adjust,
        Coke,
        MoneyOrder,
        Promotion,
        Barter,
        Chit,
        Manual,
        EziPay,
        Store,
        Cafu,
        LinkQr
    }
}
