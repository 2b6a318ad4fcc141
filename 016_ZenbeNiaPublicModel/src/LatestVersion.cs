/*
 * The newest release for a platform, with an update link and change log lines.
 */
namespace ZenbeNia.Public.Model
{
    public class LatestVersion
    {
        public string Platform { get; set; }
        public string Version { get; set; }
        public string UpdateLink { get; set; }
        public string[] ChangeLog { get; set; }
    }
}
