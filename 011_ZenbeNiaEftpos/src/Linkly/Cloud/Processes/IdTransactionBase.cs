/*
 * Gives a Linkly Cloud process its session id. A supplied id is reused; otherwise a new GUID is
 * created and saved as LastTransactionId, so CheckStatusTransaction can later look that
 * transaction up.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;
using System;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal abstract class IdTransactionBase : LinklyCloudProcessBase
    {
        protected IdTransactionBase(IEftposPrompt prompt, ISystemSettings systemSettings, LinklyCloudSettings settings, LinklyCloudApiClient client, string transactionId = null) : base(prompt, systemSettings, settings, client)
        {
            if (!string.IsNullOrEmpty(transactionId))
            {
                Id = transactionId;
            }
            else
            {
                Id = Guid.NewGuid().ToString();
                settings.LastTransactionId = Id;
            }
        }

        public string Id { get; }
    }
}
