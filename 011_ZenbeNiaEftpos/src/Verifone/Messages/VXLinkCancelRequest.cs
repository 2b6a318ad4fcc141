/*
 * Cancel request message whose payload is a fixed two-character command.
 */
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Eftpos.Verifone.Messages
{
	public class VXLinkCancelRequest : VXLinkStandardMessage
	{
		public override string GetPayload()
		{
			return "XC";
		}
	}
}
