/*
 * Counts pending print jobs on three named printer queues using a background thread that polls the
 * local print server every 3 seconds. Start stores the queue names and launches the thread once,
 * and only when the monitor setting is enabled. Later Start calls only update the names. Counts
 * are exposed as properties, and Update is raised when their total changes. Stop clears the flag,
 * so the loop ends after its current sleep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Threading;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia
{
    public static class PrinterMonitor
    {
        /// <summary>
        /// Serves both as the "thread started" marker and as the loop's run condition.
        /// </summary>
        private static bool _printStateMonitorThread;
        private static string _receipt;
        private static string _kitchen;
        private static string _kitchenAux;

        public static int ReceiptCount { get; private set; }
        public static int KitchenCount { get; private set; }
        public static int KitchenAuxCount { get; private set; }
        public static int TotalCount => ReceiptCount + KitchenCount + KitchenAuxCount;

        public static event Action Update;

        public static void Start(string receipt, string kitchen, string kitchenAux)
        {
            if (!LocalSettings.Values.ModernReceiptEngineSettings.Monitor)
            {
                return;
            }

            // Names are set before the started check, so a second Start changes which queues the
            // running thread watches.
            _receipt = receipt;
            _kitchen = kitchen;
            _kitchenAux = kitchenAux;

            if (_printStateMonitorThread)
            {
                return;
            }
            _printStateMonitorThread = true;
            new Thread(CheckPrintQueue) {IsBackground = true, Name = "Printer State Monitor"}.Start();
        }

        private static void CheckPrintQueue()
        {
            while (_printStateMonitorThread)
            {
                try
                {
                    var server = new LocalPrintServer();
                    // Takes both local queues and connected queues, keeping only those whose name
                    // matches one of the three.
                    var jobs = server.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections })
                        .Where(q => q.Name == _receipt || q.Name == _kitchen || q.Name == _kitchenAux)
                        .SelectMany(q => q.GetPrintJobInfoCollection()).ToList();
                    // Kept so that Update fires only when the combined count changes, for example
                    // 2+0+1 becoming 2+1+1.
                    var lastTotal = TotalCount;
                    
                    ReceiptCount = !string.IsNullOrEmpty(_receipt) ? jobs.Count(s => s.HostingPrintQueue.Name == _receipt) : 0;
                    // Removing the receipt jobs stops a queue shared by two roles from being
                    // counted twice. If receipt and kitchen share a name, kitchen counts 0.
                    jobs.RemoveAll(s => s.HostingPrintQueue.Name == _receipt);
                    
                    KitchenCount = !string.IsNullOrEmpty(_kitchen) ? jobs.Count(s => s.HostingPrintQueue.Name == _kitchen) : 0;
                    jobs.RemoveAll(s => s.HostingPrintQueue.Name == _kitchen);
                    
                    KitchenAuxCount = !string.IsNullOrEmpty(_kitchenAux) ? jobs.Count(s => s.HostingPrintQueue.Name == _kitchenAux) : 0;

                    if (TotalCount != lastTotal)
                    {
                        // Raised on the monitor thread, so handlers that touch the UI must marshal
                        // themselves.
                        Update?.Invoke();
                    }
                }
                catch (Exception ex)
                {
                    Log.Exception("Check Print Queue Error", ex);
                    // After an error, the loop waits 30 s plus the usual 3 s before polling again.
                    Thread.Sleep(30000); // failed, wait 30s before trying again
                }
                Thread.Sleep(3000);
            }
        }

        public static void Stop()
        {
            _printStateMonitorThread = false;
        }
    }
}
