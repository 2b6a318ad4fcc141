using ZenbeNia.KitchenDisplay.Model;

namespace ZenbeNia.Public.AppLogic.Hardware.KitchenDisplay
{
    /// <summary>
    /// Per-printer kitchen display settings; an empty ServerAddress makes the config invalid.
    /// </summary>
    public class KitchenDisplaySettings
    {
        public string ServerAddress { get; set; }
    }
}
