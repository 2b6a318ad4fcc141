/*
 * Watches the default local print queue on a background thread and reports jobs in error. Each
 * pass groups the erroring jobs by their queue's full name into _errors, which HasPrintError and
 * PrintErrorMessage read. OnPrintErrorChanged fires when the number of groups changes.
 * StopMonitoring clears the list and raises the event only if it had entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;
using Thread = System.Threading.Thread;

namespace ZenbeNia.Windows.Platform
{
    class PrintMonitor : PrintMonitorBase
    {
        private readonly ILogger _log = LogManager.Get<PrintMonitor>();

        private List<IGrouping<string, string>> _errors = new List<IGrouping<string, string>>();

        public PrintMonitor(ISettings settings) : base(settings)
        {
        }

        public override bool HasPrintError => _errors.Count > 0;

        /// <summary>
        /// One line per queue: its name, then its job count formatted by Pluralise.
        /// </summary>
        public override string PrintErrorMessage =>
            string.Join(Environment.NewLine,
                _errors.Select(i => $"{i.Key} - {i.Count().Pluralise("item", true)}"));

        protected override void StartMonitoring()
        {
            base.StartMonitoring();

            // A new background thread starts on each start, so it does not keep the process alive.
            // It ends once Started turns false, after at most one more sleep.
            var thread = new Thread(CheckPrintQueue)
            {
                IsBackground = true,
                Name = "Printer State Monitor"
            };
            thread.Start();
        }

        protected override void StopMonitoring()
        {
            base.StopMonitoring();

            var hasError = _errors.Any();

            _errors.Clear();

            if (hasError)
            {
                OnPrintErrorChanged();
            }
        }

        private void CheckPrintQueue(object obj)
        {
            while (Started)
            {
                try
                {
                    var count = _errors.Count;

                    using (var queue = LocalPrintServer.GetDefaultPrintQueue())
                    using (var jobs = queue.GetPrintJobInfoCollection())
                    {
                        // A fresh list replaces the old one rather than being edited in place.
                        _errors = jobs
                            .Where(i => i.IsInError)
                            .Select(i => i.HostingPrintQueue.FullName)
                            .GroupBy(i => i)
                            .ToList();
                    }

                    // Only the number of erroring queues is compared. One queue going from 1 to 3
                    // failed jobs raises nothing, while going from 0 to 1 queue does.
                    if (count != _errors.Count)
                    {
                        OnPrintErrorChanged();
                    }
                }
                catch (Exception ex)
                {
                    _log.Exception("Check Print Queue Error", ex);
                    // After an error the pause is 30 seconds plus the normal 3, so 33 seconds pass
                    // before the next try.
                    Thread.Sleep(30000);
                }

                Thread.Sleep(3000);
            }
        }
    }
}
