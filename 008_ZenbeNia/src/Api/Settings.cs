namespace ZenbeNia.Api
{
    /// <summary>
    /// Values every call of the XML API sends; App.SetupApiValues fills them from the local settings at start and
    /// after a sign-in.
    /// </summary>
    public static class Settings
    {
        public static string AccountID { get; set; }
        public static string CachePath { get; set; }
        public static int StoreID { get; set; } = -1;
        public static string MachineName { get; set; }
        public static string PointId { get; set; }
        public static string ProfileAccessKey { get; set; }

        /// <summary>
        /// Address of the XML API; the action goes in the query string.
        /// </summary>
        public static string ApiUrl { get; set; } = "https://pos-service.example/newapi.php";
    }
}
