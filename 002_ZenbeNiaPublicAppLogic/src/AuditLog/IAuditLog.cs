/*
 * Assembly-internal contract for writing AuditLogItem entries through an awaitable call.
 */
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.AuditLog
{
	internal interface IAuditLog
	{
		Task LogAsync(AuditLogItem item);
	}
}
