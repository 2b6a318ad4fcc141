/*
 * Logon transaction that reuses the accept/decline flow, cannot be cancelled, and starts by
 * sending a start-logon message with its transaction id and zero.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Eftpos.Verifone.VXLink.Transactions;

namespace ZenbeNia.Eftpos.Verifone.Transactions
{
	class LogonTransaction : AcceptDeclineTransaction
	{
		public LogonTransaction(bool printingSupported, string server, int port, int transactionId)
			: base (printingSupported, server, port, transactionId, false)
		{
			CanCancel = false;
		}

		protected override void SendFirstCommand()
		{
			Send(new VXLinkStartLogonMessage(TransactionId, 0));
		}
	}
}
