/*
 * Carries an account id, quick code, profile access key, machine id and optional store id for a
 * staff sign-in.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class StaffQuickCodeSignIn
    {
        public int AccountId { get; set; }
        public string QuickCode { get; set; }
        public string ProfileAccessKey { get; set; }
        public string MachineId { get; set; }
        public int? StoreId { get; set; }
    }
}
