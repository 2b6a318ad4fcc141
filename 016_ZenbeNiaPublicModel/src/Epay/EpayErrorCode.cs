/*
 * Named epay result codes, kept as strings like other code fields here.
 */
namespace ZenbeNia.Public.Model.Epay {
	// https://devzone.emv.dk/latest/services/v6/soap11/webservice-en/responses-and-errors.html
	public static class EpayErrorCode {
		public const string Ok = "0";
		public const string AuthenticationFailed = "83";
	}
}
