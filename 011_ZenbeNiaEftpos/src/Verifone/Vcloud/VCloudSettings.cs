using ZenbeNia.Eftpos.Verifone.Vcloud.Model;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Verifone.Vcloud
{
    /// <summary>
    /// Persisted values of the cloud terminal under keys with a VCloud_ prefix; each getter reads
    /// storage and each setter writes straight away.
    /// </summary>
    public class VCloudSettings
    {
        private readonly ISettings _settings;

        public VCloudSettings(ISettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Address of the cloud service the requests go to.
        /// </summary>
        public string ApiUrl
        {
            get => _settings.GetString("VCloud_ApiUrl");
            set => _settings.Save("VCloud_ApiUrl", value);
        }

        public bool IsPaired
        {
            get => _settings.GetBool("VCloud_Paired", false);
            set => _settings.Save("VCloud_Paired", value);
        }

        public bool PrintOnReceiptPrinter
        {
            get => _settings.GetBool("VCloud_PrintOnReceiptPrinter", false);
            set => _settings.Save("VCloud_PrintOnReceiptPrinter", value);
        }

        public bool CheckLastTransactionResultRequired
        {
            get => _settings.GetBool("VCloud_CheckLastResult", false);
            set => _settings.Save("VCloud_CheckLastResult", value);
        }

        /// <summary>
        /// The last purchase sent, kept so an interrupted purchase can be sent again with its
        /// reference.
        /// </summary>
        public PurchaseRequest LastPurchaseRequest
        {
            get => _settings.GetObject<PurchaseRequest>("VCloud_LastPurchaseRequest");
            set => _settings.SaveObject("VCloud_LastPurchaseRequest", value);
        }
    }
}
