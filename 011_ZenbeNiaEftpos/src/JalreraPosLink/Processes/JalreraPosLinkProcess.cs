/*
 * Runs one terminal transaction away from the caller's thread. Start queues TransactionThread on
 * the thread pool. That thread shows a connecting spinner, resolves the communication setting
 * through the delegate, asks the POSLink library for a Terminal and passes it to the subclass's
 * StartTransaction. A failed connection or an exception becomes a timed error prompt. Subclasses
 * call CreateTrace to stamp each request with a new reference number, which is also saved to
 * settings.
 */
using System;
using System.Threading.Tasks;
using POSLinkAdmin.Util;
using POSLinkCore.CommunicationSetting;
using POSLinkSemiIntegration;
using POSLinkSemiIntegration.Util;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.JalreraPosLink.Processes
{
    internal abstract class JalreraPosLinkProcess : EftposPromptHandlerBase
    {
        private readonly Func<CommunicationSetting> _communicationSetting;
        private readonly ISystemSettings _systemSettings;
        private readonly JalreraPosLinkSettings _settings;

        protected JalreraPosLinkProcess(Func<CommunicationSetting> communicationSetting, IEftposPrompt prompt, ISystemSettings systemSettings, JalreraPosLinkSettings settings) : base(prompt)
        {
            _communicationSetting = communicationSetting;
            _systemSettings = systemSettings;
            _settings = settings;
        }

        public void Start()
        {
            // Returns at once; the Task is not awaited, so results reach the caller only through
            // prompts and callbacks.
            Task.Run(TransactionThread);
        }

        private void TransactionThread()
        {
            ShowPrompt(PromptParameters.Spinner("Connecting"));

            try
            {
                // The delegate is invoked here, so interface settings saved before this point are
                // the ones used.
                Terminal terminal = POSLinkSemi.GetPOSLinkSemi().GetTerminal(_communicationSetting());
                if (terminal == null)
                {
                    ShowTemporaryPrompt(PromptParameters.Error("Failed To Connect To Terminal"), _systemSettings.Values.FailedMessageDuration);
                    Finish();
                    return;
                }

                ShowPrompt(PromptParameters.Spinner("Sending Request"));

                StartTransaction(terminal);
            }
            catch (Exception e)
            {
                ShowTemporaryPrompt(PromptParameters.Error(e.Message), _systemSettings.Values.FailedMessageDuration);
            }

        }

        protected abstract void StartTransaction(Terminal terminal);

        protected TraceRequest CreateTrace()
        {
            _settings.LastReferenceNumber = GetNewReferenceNumber();
            return new TraceRequest
            {
                EcrReferenceNumber = _settings.LastReferenceNumber
            };
        }

        private static string GetNewReferenceNumber()
        {
            // Ten digits from the local clock, month through second: for example 5 March at
            // 14:07:09 gives 0305140709. Two requests made within the same second get the same
            // number.
            return DateTime.Now.ToString("MMddHHmmss");
        }

        protected void Finish()
        {
            HidePrompt();
        }
    }
}
