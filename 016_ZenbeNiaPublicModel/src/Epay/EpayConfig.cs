/*
 * Epay terminal ID, login credentials and endpoints, all as plain strings.
 */
namespace ZenbeNia.Public.Model.Epay {
	public class EpayConfig {
		public string TerminalId { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }
		
		public string Endpoints { get; set; }
	}
}
