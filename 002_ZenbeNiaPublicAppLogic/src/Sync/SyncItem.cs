/*
 * Describes one queued sync record: its action, payload, type, display type and error state.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Sync
{
    public class SyncItem
    {
        public string Action { get; set; }

        public string Data { get; set; }

        public string Error { get; set; }

        public bool IsRetry { get; set; }

        public string Type { get; set; }

        public string FriendlyType { get; set; }

        public bool Process { get; set; }

        public bool ErrorRecoverable { get; set; }

        /// <summary>
        /// True only when Process is set and either no error is recorded or the error is marked
        /// recoverable. For example, Process true with a non-empty, unrecoverable Error gives
        /// false.
        /// </summary>
        public bool CanSubmit => Process && (string.IsNullOrEmpty(Error) || ErrorRecoverable);
    }
}
