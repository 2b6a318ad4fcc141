/*
 * Connects to a payment terminal server through an XML client, turns the XML messages it receives
 * into the provider's events, and builds XML requests for purchases and button presses. Start
 * creates and wires the client under a lock. Stop unhooks it and drops it. Send uses the same lock
 * and throws when no client exists, so Process and SendButton need Start first. Availability needs
 * a client that exists, is connected and whose last status message said it is ready. The
 * unavailable text is rewritten by client errors, connect and disconnect handlers and status
 * messages. Refund and last-transaction checks do nothing here.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ZenbeNia.Eftpos.DPS
{
    public class DpsEftpos : IEftposProvider
    {
        /// <summary>
        /// Server and port are read only when Start builds the client, so changing them after Start
        /// has no effect until Stop and Start run again.
        /// </summary>
        private string _server;
        private int _port;

        /// <summary>
        /// Guards creating, sending through and discarding _xmlClient, so Send cannot use a client
        /// that Stop is tearing down at the same moment.
        /// </summary>
        readonly object _xmlSyncObj = new object();
        /// <summary>
        /// Holds the last reason the terminal is unusable. Start resets it, and error, connect,
        /// disconnect and status messages overwrite it.
        /// </summary>
        string _unavailableMessage = "No unavailable message received yet";
        XmlClient _xmlClient;

        public event EventHandler ClearDisplay;
        public event EventHandler TransactionDeclined;
        public event EventHandler TransactionAccepted;
        public event PrintReceiptHandler PrintReceipt;
        public event DisplayHandler Display;

        /// <summary>
        /// Setting names match without regard to case, and unknown names are ignored without error.
        /// A value of the wrong runtime type throws; for example, port must be a boxed int, so a
        /// long or a string is rejected.
        /// </summary>
        public void SetSetting(string name, object setting)
        {
            switch (name.ToLower())
            {
                case "server":
                {
                    if (! (setting is string)) throw new Exception("Server setting must be a string.");
                    _server = (string) setting;
                }
                    break;
                case "port":
                {
                    if (!(setting is int)) throw new Exception("Port setting must be an integer.");
                    _port = (int)setting; 
                }
                    break;
            }
        }

        #region IEftposProvider implementation

        /// <summary>
        /// Changed only by "status" messages. Stop does not reset it, but IsAvailable also needs a
        /// live client.
        /// </summary>
        bool _isReady = false;

        public event EventHandler IsAvailableChanged;

        /// <summary>
        /// Carries no payload, so listeners must read IsAvailable and UnavailableMessage again to
        /// learn the new state.
        /// </summary>
        private void OnIsAvailableChanged()
        {
            if (IsAvailableChanged == null) return;
            IsAvailableChanged(this, new EventArgs());
        }

        /// <summary>
        /// Checks run in order: a missing client, then a disconnected client (with the stored text
        /// appended), then the stored text. A ready status sets the stored text to empty, which
        /// leads to the generic fallback.
        /// </summary>
        public string UnavailableMessage
        {
            get
            {
                if (_xmlClient == null) return "XML Client not created";
                if (!_xmlClient.IsConnected) return "XML Client not connected - " + _unavailableMessage;
                if (!string.IsNullOrEmpty(_unavailableMessage))
                {
                    return _unavailableMessage;
                }
                return "Error Message Unavailable";
            }
        }

        public event DisplayAsyncHandler DisplayAsync;

        public event DisplayAsyncHandler UpdateButtonsAsync;

        public bool IsAvailable
        {
            // For example, a connected client whose last status had Ready other than "1" reports
            // false.
            get { return _xmlClient != null && _xmlClient.IsConnected && _isReady; }
        }

        public bool AllowsRefund
        {
            get { return false; }
        }

        public bool AllowsCashoutWithoutPurchase
        {
            get { return false; }
        }

        public string AdminFunctionsLogo
        {
            get { return ""; }
        }

        public EftposAdminFunction[] AdminFunctions
        {
            get { return new EftposAdminFunction[0]; }
        }

        public string Name
        {
            get { return "Windcave"; }
        }

        public bool CheckLastTransactionResultRequired
        {
            get { return false; }
        }

        /// <summary>
        /// Does nothing while a client already exists, so repeated calls do not stack clients or
        /// handlers. The availability event is raised right away, and connect and status messages
        /// raise it again later.
        /// </summary>
        public void Start()
        {
            lock (_xmlSyncObj)
            {
                if (_xmlClient != null)
                {
                    return;
                }

                _unavailableMessage = "No unavailable message received yet";
                _xmlClient = new XmlClient { ServerIP = _server, ServerPort = _port };
                _xmlClient.Connected += xmlClient_Connected;
                _xmlClient.Disconnected += xmlClient_Disconnected;
                _xmlClient.XmlMessageReceived += _xmlClient_XmlMessageReceived;
                _xmlClient.Error += ex => _unavailableMessage = ex.Message;
                _xmlClient.Start();
                OnIsAvailableChanged();
            }
        }

        /// <summary>
        /// Parses one incoming message and dispatches on the root "type" attribute, ignoring case.
        /// Bad XML, a missing required node or an exception thrown by a handler is caught by the
        /// outer catch, so that message is dropped without any event.
        /// </summary>
        void _xmlClient_XmlMessageReceived(object sender, XmlMessageReceivedEventArgs args)
        {
            try
            {
                // NUL characters and newlines are removed before parsing. The received string is
                // used as is otherwise.
                var message = args.XmlMessage.Replace("\0", "");
                message = message.Replace("\n", "");
                var xmlClient = new XmlDocument();
                // With no resolver, LoadXml does not fetch external resources such as DTDs
                // referenced by the message.
                xmlClient.XmlResolver = null;
                xmlClient.LoadXml(message);

                // Types not listed fall through with no action.
                switch (xmlClient.SelectSingleNode("/Message").Attributes["type"].Value.ToLower())
                {
                    case "cleardisplay":
                        ClearDisplay?.Invoke(this, new EventArgs());
                        break;
                    case "display":
                    {
                        var handler = Display;
                        // With no Display subscriber, the method returns before reading the button
                        // nodes.
                        if (handler == null) return;
                        // Each of Button1 to Button3 is compared exactly, case included. For
                        // example, Button1 "Ok" and Button3 "Cancel" give Ok|Cancel. A missing
                        // Button node throws and the message is dropped, while Text1 and Text2 are
                        // optional.
                        var button = DisplayButtons.None;
                        var button1 = xmlClient.SelectSingleNode("/Message/Button1").InnerText;
                        var button2 = xmlClient.SelectSingleNode("/Message/Button2").InnerText;
                        var button3 = xmlClient.SelectSingleNode("/Message/Button3").InnerText;
                        if (button1 == "Cancel" || button2 == "Cancel" || button3 == "Cancel")
                            button |= DisplayButtons.Cancel;
                        if (button1 == "Ok" || button2 == "Ok" || button3 == "Ok")
                            button |= DisplayButtons.Ok;
                        if (button1 == "Yes" || button2 == "Yes" || button3 == "Yes")
                            button |= DisplayButtons.Yes;
                        if (button1 == "No" || button2 == "No" || button3 == "No")
                            button |= DisplayButtons.No;

                        string Text1 = String.Empty, Text2 = String.Empty;
                        if (xmlClient.SelectSingleNode("/Message/Text1") != null)
                            Text1 = xmlClient.SelectSingleNode("/Message/Text1").InnerText ?? string.Empty;

                        if (xmlClient.SelectSingleNode("/Message/Text2") != null)
                            Text2 = xmlClient.SelectSingleNode("/Message/Text2").InnerText ?? string.Empty;

                        handler(Text1, Text2, button);
                    }
                        break;
                    case "transaction":
                    {
                        // Only the codes "00" and "08" raise TransactionAccepted, and any other
                        // value raises TransactionDeclined. A missing ReCo node throws, so neither
                        // event fires.
                        var reco = xmlClient.SelectSingleNode("/Message/ReCo").InnerText;
                        if (reco == "00" || reco == "08")
                        {
                            if (TransactionAccepted == null) return;
                            TransactionAccepted(this, new EventArgs());
                        }
                        else
                        {
                            if (TransactionDeclined == null) return;
                            TransactionDeclined(this, new EventArgs());
                        }
                    }
                        break;
                    case "receipt":
                    {
                        string message1 = args.XmlMessage.Replace("\0", "");
                        var xmldoc2 = new XmlDocument();
                        xmldoc2.XmlResolver = null;
                        xmldoc2.LoadXml(message1);
                        // The receipt text comes from the first parsed document and is wrapped to
                        // 30-character lines before printing.
                        var Text = xmlClient.SelectSingleNode("/Message/Receipt").InnerText;
                        Text = FormatReceipt(Text);
                        if (PrintReceipt == null) return;
                        PrintReceipt(Text);
                    }
                        break;
                    case "status":
                    {
                        // Cleared first, so when Ready is "1" the UnavailableMessage property
                        // falls back to its generic text.
                        _unavailableMessage = String.Empty;

                        try
                        {
                            var Ready = xmlClient.SelectSingleNode("/Message/Ready");
                            _isReady = Ready.InnerText == "1";

                            if (!_isReady)
                            {
                                // This placeholder survives if Description is absent: reading
                                // InnerText on a null node throws, the catch keeps _isReady false,
                                // and this text remains.
                                _unavailableMessage = "Error loading description";
                                _unavailableMessage = xmlClient.SelectSingleNode("/Message/Description").InnerText;
                            }
                        }
                        catch
                        {
                            _isReady = false;
                        }
                        
                        // Raised after every status message, whether or not anything changed.
                        OnIsAvailableChanged();
                    }
                        break;
                }
            }
            catch
            {
                //silent failure					
            }
        }

        /// <summary>
        /// Cuts the text into 30-character pieces, each followed by CRLF. For example, 65
        /// characters give lines of 30, 30 and 5. The short last piece comes from the catch,
        /// because Substring throws when fewer than 30 characters remain. An empty string returns
        /// empty, and existing line breaks are not taken into account.
        /// </summary>
        private string FormatReceipt(string Receipt)
        {
            var m_newReceipt = new StringBuilder();
            var length = Receipt.Length;
            const int lineLenght = 30;

            for (int i = 0; i < length; i = i + lineLenght)
            {
                string TempReceipt;

                try
                {
                    TempReceipt = Receipt.Substring(i, lineLenght);
                }
                catch
                {
                    TempReceipt = Receipt.Substring(i, (length - i));
                }

                m_newReceipt.Append(TempReceipt);
                m_newReceipt.Append("\r\n");
            }

            return m_newReceipt.ToString();
        }

        /// <summary>
        /// Raises the event, records the reason, then calls Stop, which discards the client and
        /// raises the event again. A later Start then builds a fresh client.
        /// </summary>
        void xmlClient_Disconnected(object sender, EventArgs e)
        {
            OnIsAvailableChanged();
            _unavailableMessage = "Disconnected";
            Stop();
        }

        void xmlClient_Connected(object sender, EventArgs e)
        {
            OnIsAvailableChanged();
            _unavailableMessage = "Connected";
        }

        /// <summary>
        /// Detaches three handlers, stops the client and nulls it under the lock, then notifies
        /// outside the lock. When already stopped it returns without notifying.
        /// </summary>
        public void Stop()
        {
            lock (_xmlSyncObj)
            {
                if (_xmlClient == null)
                {
                    return;
                }
                _xmlClient.Connected -= xmlClient_Connected;
                _xmlClient.Disconnected -= xmlClient_Disconnected;
                _xmlClient.XmlMessageReceived -= _xmlClient_XmlMessageReceived;
                _xmlClient.Stop();
                _xmlClient = null;
            }
            OnIsAvailableChanged();
        }

        /// <summary>
        /// Builds a purchase request with a fixed id and account. The amounts use
        /// decimal.ToString(), so the decimal separator follows the current culture. Send throws if
        /// Start has not run or Stop has since run.
        /// </summary>
        public void Process(decimal amount, decimal cash)
        {
            var builder = new StringWriter();
            using (var xmlMessage = XmlWriter.Create(builder))
            {
                xmlMessage.WriteStartElement("Message");
                xmlMessage.WriteAttributeString("type", "Transaction");
                xmlMessage.WriteAttributeString("id", "1234");
                xmlMessage.WriteElementString("MerchantReference", String.Empty);
                xmlMessage.WriteElementString("Account", "1");
                xmlMessage.WriteElementString("AmountPurchase", amount.ToString());
                xmlMessage.WriteElementString("AmountCashOut", cash.ToString());
                xmlMessage.WriteElementString("AmountRefund", String.Empty);
                xmlMessage.WriteElementString("CardNumber", String.Empty);
                xmlMessage.WriteElementString("CardHolderName", String.Empty);
                xmlMessage.WriteElementString("ExpiryDate", String.Empty);
                xmlMessage.WriteElementString("ReceiptAutoPrint", String.Empty);
                xmlMessage.WriteElementString("Track1", String.Empty);
                xmlMessage.WriteElementString("Track1", String.Empty);
                xmlMessage.WriteElementString("TxnType", "Purchase");
                xmlMessage.WriteElementString("TxnRef", String.Empty);
                xmlMessage.WriteElementString("Cvc2", String.Empty);
                xmlMessage.WriteElementString("EkTrack2", String.Empty);
                xmlMessage.WriteEndElement();
                xmlMessage.Close();
            }
            var xmlToSend = builder.ToString();
            Send(xmlToSend);
        }

        private void Send(string xmlToSend)
        {
            lock (_xmlSyncObj)
            {
                if (_xmlClient == null)
                {
                    throw new Exception("Xml Client is closed");
                }
                //Send the command
                _xmlClient.SendCommand(xmlToSend);
            }
        }

        /// <summary>
        /// The switch matches single values only. None or a combined flag value writes no Button
        /// element, but the message is still sent.
        /// </summary>
        public void SendButton(DisplayButtons button)
        {
            var builder = new StringWriter();
            using (var xmlMessage = XmlWriter.Create(builder))
            {
                xmlMessage.WriteStartElement("Message");
                xmlMessage.WriteAttributeString("type", "Button");
                xmlMessage.WriteAttributeString("id", "1234");

                switch (button)
                {
                    case DisplayButtons.Ok:
                        xmlMessage.WriteElementString("Button", "Ok");
                        break;
                    case DisplayButtons.No:
                        xmlMessage.WriteElementString("Button", "No");
                        break;
                    case DisplayButtons.Cancel:
                        xmlMessage.WriteElementString("Button", "Cancel");
                        break;
                    case DisplayButtons.Yes:
                        xmlMessage.WriteElementString("Button", "Yes");
                        break;
                }
                xmlMessage.WriteEndElement();
            }
            var xmlToSend = builder.ToString();
            Send(xmlToSend);
        }
        #region Unimplemented

        /// <summary>
        /// No-op; AllowsRefund reports false to callers.
        /// </summary>
        public void ProcessRefund(decimal amount)
        {
        }

        /// <summary>
        /// No-op; CheckLastTransactionResultRequired reports false, and neither callback is ever
        /// invoked.
        /// </summary>
        public void CheckLastTransactionResult(Action<decimal> accepted, Action<decimal> manual)
        {
        }

        #endregion
        #endregion
    }
}
