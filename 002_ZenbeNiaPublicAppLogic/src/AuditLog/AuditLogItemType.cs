/*
 * Kinds of audit log item, stored as int, with None, equal to zero, as the only member.
 */
namespace ZenbeNia.Public.AppLogic.AuditLog
{
	public enum AuditLogItemType : int {
		None = 0,
	};
}
