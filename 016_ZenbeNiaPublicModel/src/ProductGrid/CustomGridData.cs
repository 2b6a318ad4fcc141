/*
 * Top level of a custom product grid: version, settings, group location and an array of groups.
 */
namespace ZenbeNia.Public.Model.ProductGrid
{
    public class CustomGridData
    {
        public int Version { get; set; }
        public int Settings { get; set; }
        public CustomGridGroupLocations GroupLocation { get; set; }
        public CustomGridGroupData[] Items { get; set; }
    }
}
