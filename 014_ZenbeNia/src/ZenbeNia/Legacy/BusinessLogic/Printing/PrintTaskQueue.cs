/*
 * Runs queued print actions one at a time on the thread pool, in the order they were queued. Queue
 * adds a task and triggers processing. ProcessTaskQueue starts the next task only when none is
 * running, and each finished task restarts processing through OnTaskCompleted. A task that throws
 * is logged and does not stop the queue.
 */
using ZenbeNia.Legacy.BusinessLogic.Logging;
using System;
using System.Collections.Generic;
using System.Threading;

namespace ZenbeNia.Legacy.BusinessLogic.Printing
{
    public static class PrintTaskQueue
    {
        static readonly object _syncObj = new object();

        private static readonly Queue<Action> _tasks = new Queue<Action>();
        /// <summary>
        /// Raised only when it is 0, so it is 0 or 1; non-zero means a task is in flight.
        /// </summary>
        private static int _runningTaskCount = 0;

        public static void Queue(Action task)
        {
            lock (_syncObj)
            {
                _tasks.Enqueue(task);
            }

            ProcessTaskQueue();
        }

        public static int Count
        {
            get
            {
                lock (_syncObj)
                {
                    return _tasks.Count;
                }
            }
        }

        static void ProcessTaskQueue()
        {
            lock (_syncObj)
            {
                if (_runningTaskCount != 0) return;

                if (_tasks.Count > 0 && _runningTaskCount == 0)
                {
                    Action task = _tasks.Dequeue();
                    QueueUserWorkItem(task);
                }
            }
        }

        static void QueueUserWorkItem(Action task)
        {
            Action completionTask = () =>
            {
                try
                {
                    task();
                }
                catch (Exception ex)
                {
                    Log.Crititcal("Print task error", ex);
                }

                // Runs after success or after a logged exception, so later tasks still drain.
                OnTaskCompleted();
            };

            // Runs while ProcessTaskQueue still holds the lock, so a concurrent Queue call cannot
            // start a second task in between.
            _runningTaskCount++;

            ThreadPool.QueueUserWorkItem(_ => completionTask());
        }

        static void OnTaskCompleted()
        {
            lock (_syncObj)
            {
                // Calling ProcessTaskQueue here takes the same lock again on this thread, which C#
                // lock allows.
                if (--_runningTaskCount == 0) ProcessTaskQueue();
            }
        }
    }
}
