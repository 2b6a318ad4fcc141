using ZenbeNia.Public.Model.Epay.Epay.Request;
namespace ZenbeNia.Public.Model.Epay.Epay
{
    /// <summary>
    /// A product or denomination as programmed in the device, with its value limits and card track
    /// settings.
    /// </summary>
    public class EpayProduct
    {
        public EpayProductType ProductTypeCode { get; set; }
        /// <summary>
        /// CC/MetroCard/MVG
        /// </summary>
        public string ProductTypeTitle { get; set; }

        /// <summary>
        /// P2P/G2P/B3P
        /// </summary>
        public string ProductCategoryCode { get; set; }

        /// <summary>
        /// Top-up/Store Products
        /// </summary>
        public string ProductCategoryTitle { get; set; }

        /// <summary>
        /// Denomination Group or undefined if there is no group
        /// </summary>
        public string ProductGroupCode { get; set; }

        /// <summary>
        /// Denomination GroupName or undefined if there is no group
        /// </summary>
        public string ProductGroupTitle { get; set; }

        /// <summary>
        /// Arbitrary and can contain letters and numbers 
        /// Currently being used for PaySticks
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Text description of the Product/Denonimation programmed in the device
        /// </summary>
        public string ProductTitle { get; set; }
        /// <summary>
        /// Value of the Product/Denomination programmed in the device
        /// </summary>
        public decimal Value
        {
            get; set;
        }

        /// <summary>
        /// Min Value of the Product/Denomination programmed in the device
        /// </summary>
        public decimal MinValue
        {
            get; set;
        }

        /// <summary>
        /// Max Value of the Product/Denomination programmed in the device
        /// </summary>
        public decimal MaxValue
        {
            get; set;
        }

        /// <summary>
        /// Field number in track 1 where the IIN is read, paired with the start position below.
        /// </summary>
        public int ETUTrack1IINFieldNo { get; set; }

        /// <summary>
        /// Start Position of the IIN
        /// </summary>
        public int ETUTrack1IINPosition { get; set; }

        /// <summary>
        /// ETU-IIN of 6 number representing the network IIN-range
        /// </summary>
        public string ETUTrack1IIN { get; set; }

        /// <summary>
        /// Track 2 IIN(Card BIN) of the IIN-range of the eftpos acceptable/prescribe for the Denomination in the device
        /// </summary>
        public string ETUTrack2IIN { get; set; }

        /// <summary>
        /// Which card track supplies the PAN for this product.
        /// </summary>
        public string ETUPANTrack { get; set; }

        /// <summary>
        /// For my money used for PaySticks
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// Used as the identifier when there is no BarCode
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// This may conatin card information from Epay
        /// </summary>
        public string ReceiptLogo1 { get; set; }

        /// <summary>
        /// Template Item Title
        /// </summary>
        public string MenuTemplateItemTitle { get; set; }

        /// <summary>
        /// Returns ProductId when BarCode is the "?" placeholder, otherwise BarCode.
        /// </summary>
        public string GetUniqueIdentifier()
        {
            // Only the exact "?" string falls back; a null or empty BarCode is returned as is.
            return BarCode == "?" ? ProductId : BarCode;
        }
    }
}
