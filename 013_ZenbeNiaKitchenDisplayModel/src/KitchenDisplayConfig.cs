/*
 * Fixes the server port number as a compile-time constant for callers.
 */
namespace ZenbeNia.KitchenDisplay.Model
{
    public class KitchenDisplayConfig
    {
        public const int ServerPortNumber = 30001;
    }
}
