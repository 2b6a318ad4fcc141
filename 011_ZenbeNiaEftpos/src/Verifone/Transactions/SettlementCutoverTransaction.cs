/*
 * Settlement cutover transaction on the accept/decline flow: it cannot be cancelled, starts by
 * sending a start-settlement message, and ends on a settled or approved result.
 */
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Eftpos.Verifone.VXLink.Transactions;

namespace ZenbeNia.Eftpos.Verifone.Transactions
{
	class SettlementCutoverTransaction : AcceptDeclineTransaction
	{
		public SettlementCutoverTransaction(bool printingSupported, string server, int port, int transactionId)
			: base (printingSupported, server, port, transactionId, false)
		{
			CanCancel = false;
		}

		protected override void SendFirstCommand()
		{
			Send(new VXLinkStartSettlementMessage(TransactionId, 0));
		}

		protected override void OnMessageReceived(VXLinkMessage message)
		{
			var resultResponse = message as VXLinkResultResponse;
			// Both results are accepted with a zero amount; any other message goes to the base
			// handling.
			if (resultResponse != null && (resultResponse.Result == VXLinkResult.SettledOK || resultResponse.Result == VXLinkResult.Approved))
			{
				OnAccept(new EftposAmount(0));
				return;
			}
			base.OnMessageReceived(message);
		}
	}
}
