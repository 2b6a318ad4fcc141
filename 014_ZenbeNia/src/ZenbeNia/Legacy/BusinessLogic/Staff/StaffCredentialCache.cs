using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ZenbeNia.Helpers;

namespace ZenbeNia.Legacy.BusinessLogic.Staff
{
    /// <summary>
    /// Staff who signed in on this point, kept (with a hash of the password) so that they can sign in again while
    /// the till is offline; stored in ObjectStorage under "StaffCredentials".
    /// </summary>
    public static class StaffCredentialCache
    {
        private const string Key = "StaffCredentials";
        private static readonly object SyncObj = new object();
        private static List<StaffLoginDetail> _staff;

        private static List<StaffLoginDetail> Staff => _staff ?? (_staff = ObjectStorage.Load<List<StaffLoginDetail>>(Key) ?? new List<StaffLoginDetail>());

        public static string Hash(string password) =>
            Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(password ?? string.Empty)));

        public static void Add(StaffLoginDetail detail)
        {
            lock (SyncObj)
            {
                Staff.RemoveAll(s => s.ID == detail.ID);
                Staff.Add(detail);
                ObjectStorage.Save(Staff, Key);
            }
        }

        /// <summary>The cached staff member with this username and password, or null.</summary>
        public static StaffLoginDetail Check(string userName, string password)
        {
            lock (SyncObj)
                return Staff.FirstOrDefault(s => string.Equals(s.UserName, userName, StringComparison.OrdinalIgnoreCase) && s.PasswordHash == Hash(password));
        }

        public static StaffLoginDetail CheckQuickCode(string quickCode)
        {
            lock (SyncObj)
                return string.IsNullOrEmpty(quickCode) ? null : Staff.FirstOrDefault(s => s.QuickCode == quickCode);
        }

        public static void Remove(string userName) => Update(s => s.RemoveAll(d => d.UserName == userName));

        /// <summary>Forgets only the quick code, so the username and password still work offline.</summary>
        public static void RemoveQuickCode(string userName) => Update(s => s.Where(d => d.UserName == userName).ToList().ForEach(d => d.QuickCode = string.Empty));

        public static void Clear() => Update(s => s.Clear());

        public static string GetQuickCode(int staffId)
        {
            lock (SyncObj)
                return Staff.FirstOrDefault(s => s.ID == staffId)?.QuickCode ?? string.Empty;
        }

        /// <summary>The account type of a cached staff member, -1 when not cached.</summary>
        public static int GetAccountType(int staffId)
        {
            lock (SyncObj)
                return Staff.FirstOrDefault(s => s.ID == staffId)?.AccountType ?? -1;
        }

        private static void Update(Action<List<StaffLoginDetail>> update)
        {
            lock (SyncObj)
            {
                update(Staff);
                ObjectStorage.Save(Staff, Key);
            }
        }
    }
}
