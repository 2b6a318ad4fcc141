using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.MasterX
{
    /// <summary>
    /// This till's role in sharing tables between tills. A stand-alone till and the server keep
    /// the data themselves; a client asks the server at ServerAddress.
    /// </summary>
    public static class MasterManagerX
    {
        private const string RoleSettingsKey = "MasterXRole";
        private const string ServerAddressSettingsKey = "MasterXServerAddress";

        private static ISettings Settings => IoC.Resolve<ISettings>();

        public static MasterXRole Role
        {
            get => (MasterXRole)Settings.GetInt(RoleSettingsKey, (int)MasterXRole.Standalone);
            set => Settings.Save(RoleSettingsKey, (int)value);
        }

        public static string ServerAddress
        {
            get => Settings.GetString(ServerAddressSettingsKey);
            set => Settings.Save(ServerAddressSettingsKey, value);
        }

        internal static bool UseLocalData => Role != MasterXRole.Client;

        /// <summary>
        /// The server role starts listening for the other tills.
        /// </summary>
        public static void Start()
        {
            if (Role == MasterXRole.Server)
            {
                MasterTcpServerX.Instance.Start();
            }
        }

        public static void ClearCaches()
        {
            TableMasterX.Instance.ClearCache();
        }
    }
}
