/*
 * Skyzer terminal driver for the EFTPOS contract. It owns the list of raw interfaces, starting
 * with one TCP interface, and tracks which one is selected, persisting that choice through
 * SykzerSettings. Start builds a persistent connection over the selected interface with a
 * SkyzerMessageHandler listening to it, and Stop tears both down. Refunds and last-result checks
 * throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Raw;
using ZenbeNia.Eftpos.Skyzer.Messages;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Eftpos.Skyzer
{
    public class SkyzerEftpos : EftposBase
    {
        private readonly SykzerSettings _settings;
        private readonly List<IRawEftposInterface> _interfaces;
        private IRawEftposInterface _selectedInterface;
        private SkyzerPersistentRawInterface _persistentInterface;
        private SkyzerMessageHandler _messageHandler;

        /// <summary>
        /// The logger is resolved on first use, and the same instance is handed to the connection
        /// and the handler.
        /// </summary>
        private readonly Lazy<ILogger> _logger = new Lazy<ILogger>(LogManager.Get<SkyzerEftpos>);
        private readonly IEftposPrompt _prompt;

        public SkyzerEftpos(
            IEftposPrompt prompt,
            ISettings settings) : base(prompt)
        {
            _settings = new SykzerSettings(settings);
            _interfaces = new List<IRawEftposInterface> { new SkyzerTcpInterface(settings) };
            // The first interface is selected by default; the saved name is consulted only in
            // AddInterface.
            _selectedInterface = _interfaces[0];
            _prompt = prompt;
        }

        public override bool RequiresPrinter
        {
            get { return false; }
        }

        public override bool AllowsCashOut
        {
            get { return true; }
        }

        public override bool AllowsCashOutWithoutPurchase
        {
            get { return true; }
        }

        public override string Name
        {
            get { return "Skyzer"; }
        }

        public override bool CheckLastTransactionResultRequired
        {
            get { return false; }
        }

        public override bool HasConfigController
        {
            get { return true; }
        }

        /// <summary>
        /// The controller shares this interface list and settings object, so a choice made there
        /// changes the saved name but not _selectedInterface.
        /// </summary>
        public override EftposConfigureController CreateConfigureController(
            IViewService viewService,
            IMessageBox messageBox)
        {
            return new SkyzerConfigureController(
                viewService,
                messageBox,
                _interfaces,
                _settings);
        }

        public IEnumerable<IRawEftposInterface> Interfaces => _interfaces;

        public IRawEftposInterface SelectedInterface
        {
            get => _selectedInterface;
            set
            {
                _selectedInterface = value;
                // Persists the name so that AddInterface can later reselect an interface with the
                // same Name.
                _settings.SelectedInterface = value.Name;
            }
        }

        /// <summary>
        /// Duplicates are not checked. An added interface becomes selected when its Name equals the
        /// saved name.
        /// </summary>
        public void AddInterface(IRawEftposInterface commsInterface)
        {
            if (commsInterface == null)
            {
                throw new NullReferenceException("commsInterface");
            }

            _interfaces.Add(commsInterface);

            if (_settings.SelectedInterface == commsInterface.Name)
            {
                _selectedInterface = commsInterface;
            }
        }

        public override void Purchase(
            decimal amount,
            decimal cash,
            Action<EftposAmount> accepted)
        {
            var tx = new TransactionTx(
                                TransactionTypes.Purchase,
                                "123",
                                amount.DecimalToAmount(),
                                0,
                                0,
                                0,
                                0);
        }

        public override void Refund(decimal amount, Action accepted)
        {
            throw new NotSupportedException();
        }

        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds the connection only when none exists, so repeated Start calls reuse it.
        /// SelectedInterface is read here, so a later change of selection takes effect only after
        /// Stop and Start. The handler subscribes to DataReceived before the interface is started.
        /// </summary>
        public override void Start()
        {
            if (_persistentInterface == null)
            {
                _persistentInterface = new SkyzerPersistentRawInterface(SelectedInterface, _logger.Value);
                _messageHandler = new SkyzerMessageHandler(_persistentInterface, _logger.Value);
                _messageHandler.Start();
                _persistentInterface.Start();
            }

            base.Start();
        }

        /// <summary>
        /// Unhooks the handler before stopping the connection, then clears both fields so the next
        /// Start builds fresh ones.
        /// </summary>
        public override void Stop()
        {
            _messageHandler?.Stop();
            _messageHandler = null;
            _persistentInterface?.Stop();
            _persistentInterface = null;
            base.Stop();
        }

        public override bool ConfigIsValid()
        {
            return true;
        }
    }
}
