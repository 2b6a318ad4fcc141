/*
 * Keeps the list of signed-in staff sessions in memory and mirrors it to ObjectStorage under the
 * key "UserSessions". Any saved list is loaded when the class is first used. Every read and change
 * goes through one lock, and each change is saved straight away. Each user holds at most one
 * session, because starting one drops any earlier session for the same user ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Helpers
{
    public class ActiveSession
    {
        /// <summary>
        /// Defaults to construction time; a deserialized session gets its stored time through the
        /// setter.
        /// </summary>
        private DateTime _signInTime = DateTime.Now;
        public DateTime SignInTime
        {
            get { return _signInTime; }
            set { _signInTime = value; }
        }
        public string UserName { get; set; }
        public string AccessKey { get; set; }
        public string FullName { get; set; }
        public string Picture { get; set; }
        public int UserId { get; set; }
    }

    public static class ActiveSessions
    {
        static readonly object _syncObject = new object();
        static readonly List<ActiveSession> _sessions = ObjectStorage.Load<List<ActiveSession>>("UserSessions") ?? new List<ActiveSession>();

        public static IEnumerable<ActiveSession> Sessions
        {
            // Returns a copy, so callers can enumerate it while other threads change the list.
            get { lock (_syncObject) { return _sessions.ToList(); } }
        }

        public static void Start(string userName, string fullName, string accessKey, int userId)
        {
            lock (_syncObject)
            {
                _sessions.RemoveAll(s => s.UserId == userId);
                _sessions.Add(new ActiveSession { AccessKey = accessKey, FullName = fullName, UserName = userName, UserId = userId, SignInTime = DateTime.Now });
                SaveSessions();
            }
        }

        public static ActiveSession Get(int staffId)
        {
            lock (_syncObject)
            {
                // Returns the stored session object itself, or null when the user has none.
                return _sessions.FirstOrDefault(s => s.UserId == staffId);
            }
        }

        public static void Finish(string accessKey)
        {
            lock (_syncObject)
            {
                _sessions.RemoveAll(s => s.AccessKey == accessKey);
                SaveSessions();
            }
        }

        public static void Finish(int userId)
        {
            lock (_syncObject)
            {
                _sessions.RemoveAll(s => s.UserId == userId);
                SaveSessions();
            }
        }

        public static void Reset()
        {
            lock (_syncObject)
            {
                _sessions.Clear();
                // The stored file is removed as well, so the next load finds an empty list.
                ObjectStorage.Delete("UserSessions");
            }
        }

        static void SaveSessions()
        {
            // Callers already hold this lock, and Monitor lets the same thread enter it again.
            lock (_syncObject)
                ObjectStorage.Save(_sessions, "UserSessions");
        }
    }
}
