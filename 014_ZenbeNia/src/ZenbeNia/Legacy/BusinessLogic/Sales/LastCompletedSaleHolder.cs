namespace ZenbeNia.Legacy.BusinessLogic.Sales
{
    /// <summary>
    /// The sale last completed on this till, kept so its receipt can be printed again.
    /// </summary>
    public static class LastCompletedSaleHolder
    {
        public static Sale LastCompletedSale { get; private set; }

        public static void Set(Sale sale)
        {
            LastCompletedSale = sale;
        }
    }
}
