namespace ZenbeNia.Public.Model.Settings.Model
{
    /// <summary>
    /// The "Centrapay" extended setting: the merchant's payment config and the connect-flow details.
    /// </summary>
    public class CentrapayConfig
    {
        public string ConfigId { get; set; }
        public string ApiKey { get; set; }
        public string MerchantId { get; set; }
        public string BarcodeType { get; set; }
        public string CollectionId { get; set; }
        public bool EnableConnectFlow { get; set; }
        public string AssetType { get; set; }
        public string CokeAssetType { get; set; }
    }
}
