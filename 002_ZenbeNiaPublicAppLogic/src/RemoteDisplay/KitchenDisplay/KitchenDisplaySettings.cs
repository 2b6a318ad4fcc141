/*
 * Holds the kitchen display server address saved for a printer target.
 */
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.KitchenDisplay
{
    public class KitchenDisplaySettings
    {
        public string ServerAddress { get; set; }
    }
}
