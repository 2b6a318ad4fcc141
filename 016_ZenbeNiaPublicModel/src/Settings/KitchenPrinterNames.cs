namespace ZenbeNia.Public.Model.Settings
{
    /// <summary>
    /// The names given to kitchen printers 1 to 5, read from the "KitchenPrinterNames" extended
    /// setting.
    /// </summary>
    public class KitchenPrinterNames
    {
        public string KitchenPrinter1 { get; set; }
        public string KitchenPrinter2 { get; set; }
        public string KitchenPrinter3 { get; set; }
        public string KitchenPrinter4 { get; set; }
        public string KitchenPrinter5 { get; set; }
    }
}
