namespace ZenbeNia
{
    /// <summary>
    /// How the older till's sale item got its discount.
    /// </summary>
    public enum ProductDiscountType
    {
        Manual,
        PriceOverridden,
        RecipeDiscountApplied
    }
}
