// Stands in for the Smartpay.Eftpos SDK (SimplePaymentProvider and its message fields): the SmartPay
// terminal takes a request and raises OnResponse with the outcome. This stand-in is the device: it
// answers every request at once with Result Ok and TransactionResult OkAccepted, and a status request
// with the terminal Ready.
using System;
using System.Collections.Generic;
using Smartpay.Eftpos.Logging;

namespace Smartpay.Eftpos.Logging
{
    public enum LogEventLevel { Debug }

    public class LogEventArgs : EventArgs
    {
    }
}

namespace Smartpay.Eftpos
{
    public enum MessageField { Function, Result, ResultText, TransactionResult, Status, StatusType }

    public static class Result { public const string Ok = "OK"; }

    public static class TransactionResult
    {
        public const string OkAccepted = "OK-ACCEPTED";
        public const string OkDeclined = "OK-DECLINED";
        public const string OkUnavailable = "OK-UNAVAILABLE";
    }

    public static class StatusType { public const string Terminal = "TERMINAL"; }

    public static class TerminalStatus { public const string Ready = "READY"; }

    public class Message
    {
        private readonly Dictionary<MessageField, string> _fields = new Dictionary<MessageField, string>();

        public string this[MessageField field]
        {
            get => _fields.TryGetValue(field, out var value) ? value : null;
            set => _fields[field] = value;
        }
    }

    public class ResponseEventArgs : EventArgs
    {
        public ResponseEventArgs(Message response) => Response = response;

        public Message Response { get; }
    }

    public interface IMultiMerchantSimplePaymentProvider
    {
        event EventHandler<LogEventArgs> OnLog;
        event EventHandler<ResponseEventArgs> OnResponse;
        Message CreateRequest(string function);
        void ProcessRequestAsync(Message request);
        void Purchase(uint amount);
        void PurchasePlusCash(uint amount, uint cash);
        void CashAdvance(uint cash);
        void Refund(uint amount);
        void Logon();
        void GetTransactionResult();
    }

    public class SimplePaymentProvider : IMultiMerchantSimplePaymentProvider
    {
        /// <summary>
        /// Host, port and log level are ignored, so nothing connects, and OnLog is never raised.
        /// </summary>
        public SimplePaymentProvider(string host, int port, LogEventLevel level)
        {
        }

        public event EventHandler<LogEventArgs> OnLog;
        public event EventHandler<ResponseEventArgs> OnResponse;

        public Message CreateRequest(string function) => new Message { [MessageField.Function] = function };

        /// <summary>
        /// Unlike the SDK, which answers once the terminal replies, this raises OnResponse on the
        /// caller's thread before returning, so a handler runs inside the call that sent the
        /// request.
        /// </summary>
        public void ProcessRequestAsync(Message request)
        {
            var response = new Message { [MessageField.Result] = Result.Ok, [MessageField.TransactionResult] = TransactionResult.OkAccepted };
            if (request[MessageField.Function] == "Terminal.GetStatus")
                response[MessageField.Status] = TerminalStatus.Ready;
            OnResponse?.Invoke(this, new ResponseEventArgs(response));
        }

        /// <summary>
        /// The amounts are dropped, so each request carries only its function name.
        /// </summary>
        public void Purchase(uint amount) => ProcessRequestAsync(CreateRequest("Card.Purchase"));
        public void PurchasePlusCash(uint amount, uint cash) => ProcessRequestAsync(CreateRequest("Card.PurchasePlusCash"));
        public void CashAdvance(uint cash) => ProcessRequestAsync(CreateRequest("Card.CashAdvance"));
        public void Refund(uint amount) => ProcessRequestAsync(CreateRequest("Card.Refund"));
        public void Logon() => ProcessRequestAsync(CreateRequest("Acquirer.Logon"));
        public void GetTransactionResult() => ProcessRequestAsync(CreateRequest("Transaction.GetResult"));
    }
}
