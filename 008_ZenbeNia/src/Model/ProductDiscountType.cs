namespace ZenbeNia
{
    /// <summary>
    /// How the older till's sale item got its discount. The first four have the shared model's numbers (Percent,
    /// Dollar, XForY, AmountForX), as has PriceOverridden.
    /// </summary>
    public enum ProductDiscountType
    {
        Percent = 0,
        Amount = 1,
        XForY = 2,
        AmountForX = 3,
        None = 4,
        PriceOverridden = 8,
        Manual = 16,
        RecipeDiscountApplied = 32
    }
}
