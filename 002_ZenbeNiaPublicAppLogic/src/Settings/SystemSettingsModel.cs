using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Settings
{
    /// <summary>
    /// This till's own settings, kept whole under one settings key by SystemSettings. Durations
    /// and timeouts are in seconds.
    /// </summary>
    public class SystemSettingsModel
    {
        /// <summary>
        /// The back office address; unset, the environment's server is used.
        /// </summary>
        public string BackOfficeUrl { get; set; }
        public string PointName { get; set; }
        public int StoreId { get; set; }
        public SystemEnvironment Environment { get; set; }
        public bool UseHttps { get; set; } = true;
        public PrintDisplaySettings PrintDisplay { get; set; }
        public bool CurrencyInputEnabled { get; set; }
        public bool UseNewSaleScreen { get; set; }
        public bool SaleCompletedDialog { get; set; } = true;
        public bool KitchenPrintDialog { get; set; } = true;
        public int SaleCompletedTimeout { get; set; } = 10;
        public int GiveChangeTimeout { get; set; } = 10;
        public int SuccessMessageDuration { get; set; } = 3;
        public int FailedMessageDuration { get; set; } = 5;
        public bool AuditLogEnabled { get; set; }
        public int AuditLogMaxLines { get; set; } = 1000;
        public bool ProductButtonCount { get; set; }
        public bool PrintEpayProductBarcode { get; set; }
        public string EmbeddedBarcodeLeading { get; set; } = "02";
        public int EmbeddedBarcodeLength { get; set; } = 13;
        public int PriceEmbedded13PriceStart { get; set; } = 7;
        public int PriceEmbedded13PriceLength { get; set; } = 5;
    }
}
