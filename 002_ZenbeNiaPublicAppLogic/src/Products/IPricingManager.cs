/*
 * PricingLevel starts at Standard, value 0 and the default. The manager exposes a settable Level,
 * three level-availability flags, GetPrice returning a decimal for a Product, and two
 * parameterless Action events.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Products
{
    public enum PricingLevel
    {
        Standard,
        Level2,
        Level3,
        Level4
    }

    public interface IPricingManager
    {
        bool HasPricingLevel2 { get; }
        bool HasPricingLevel3 { get; }
        bool HasPricingLevel4 { get; }

        event Action LevelChange;

        PricingLevel Level { get; set; }

        decimal GetPrice(Product product);
        event Action PricingUpdated;
    }
}
