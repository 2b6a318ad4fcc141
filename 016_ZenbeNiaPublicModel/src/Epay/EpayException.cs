/*
 * Exception for epay failures that can carry a string error code and a SaleItem. Each longer
 * constructor chains to the shorter one, so values not passed stay null.
 */
using System;

namespace ZenbeNia.Public.Model.Epay {
	public class EpayException : Exception {
		private SaleItem _epayItem;

		public EpayException(string message) : base(message) {}

		public EpayException(string message, string errorCode) : this(message) {
			ErrorCode = errorCode;
		}

		public EpayException(string message, string errorCode, SaleItem epayItem) : this(message, errorCode) {
			EpayItem = epayItem;
		}
		
		public string ErrorCode { get; }

		public SaleItem EpayItem { get; }
	}
}
