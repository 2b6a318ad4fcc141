/*
 * Declares how the last EziPay merchant receipt is kept as text rows and reprinted through a
 * printer manager passed in on each call, alongside a Prompt, Always or Never receipt setting.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Public.AppLogic.ThirdParty
{
    public interface IEziPayManager
    {
        string[] LastEziPayMerchantReceiptRows { get; set; }

        EziPayMerchantReceiptSettings MerchantReceipt { get; set; }

        void PrintLastEziPayMerchantReceipt(IPrinterManager printerManager, bool isDuplicate);
    }

    public enum EziPayMerchantReceiptSettings
    {
        Prompt,
        Always,
        Never
    }
}
